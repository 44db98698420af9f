/*
 * Holds an empty helper and an msvcrt whitespace-test import.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    // Nothing to do here.
    private static void epl(bool b)
    {
    }

    /// <summary>
    /// Returns nonzero when the character is whitespace.
    /// </summary>
    [DllImport("msvcrt")]
    private static extern int iswspace(int c);
}
