using System.Runtime.InteropServices;

internal partial class Module1
{
    // The files give this no work.
    private static void epl(bool b)
    {
    }

    [DllImport("msvcrt")]
    private static extern int iswspace(int c);
}
