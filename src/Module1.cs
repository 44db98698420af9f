/*
 * Shared static helpers for a retrying copy tool: labeled report lines, size text, device-error
 * checks, character tests and the entry point that opens the main form. They keep no shared state,
 * so call order does not matter.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

internal partial class Module1
{
    internal static bool IsAllSame(long l1, long l2, long l3)
    {
        return l1 == l2 && l2 == l3;
    }

    /// <summary>
    /// Builds a new list in input order, prefixing each line with the localized "Result:" label and
    /// a tab; empty input gives an empty list.
    /// </summary>
    internal static List<string> GetResultLines(List<string> list)
    {
        List<string> ret = new List<string>();
        foreach (string line in list)
        {
            ret.Add(retrycopy.ResUtil.getString("Result:") + "\t" + line);
        }
        return ret;
    }

    internal static string GetSizeText(long size)
    {
        string formatted = Ambiesoft.AmbLib.FormatSize(size);
        // A size of 2048 gives "2048 (" plus the library's formatted text and ")".
        return string.Format("{0} ({1})", size, formatted);
    }

    // Errors that mean the drive or device is not available right now
    internal static bool IsDeviceNotReadyError(uint le)
    {
        switch (le)
        {
            case 21:
            case 55:
            case 433:
                return true;
        }
        return false;
    }

    internal static void CreateParentDirectory(string path)
    {
        try
        {
            // A path with no parent makes GetDirectoryName return null and CreateDirectory throw;
            // every exception is swallowed, so the directory may still be missing afterward.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
        }
        catch (Exception)
        {
        }
    }

    internal static void OpenUrl(string url)
    {
        try
        {
            Process.Start(url);
        }
        catch (Exception ex)
        {
            Ambiesoft.CppUtils.Alert(ex);
        }
    }

    internal static bool IsBackslash(char c)
    {
        return c == '\\';
    }

    internal static bool IsDoubleQuote(char c)
    {
        return c == '"';
    }

    internal static bool IsSpace(char c)
    {
        // Any nonzero iswspace result counts as whitespace.
        return iswspace(c) != 0;
    }

    [STAThread]
    internal static int Main(string[] args)
    {
        epl(false);
        // Visual styles and the text rendering default must be set before the first window exists,
        // hence before Application.Run.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new retrycopy.FormMain());
        return 0;
    }

    internal static string GetHeaderLine(string line)
    {
        return string.Format("========== {0} ==========", line);
    }
}
