// Stand-in for the Ambiesoft helper library, which no registry serves.
using System;
using System.Windows.Forms;

namespace Ambiesoft
{
    public static class AmbLib
    {
        public static string FormatSize(long size)
        {
            double value = size;
            int unit = 0;
            for (; value >= 1024; unit++)
            {
                value /= 1024;
            }
            return value.ToString("0.##") + " " + "bytes KB MB GB TB PB EB".Split()[unit];
        }
    }

    public static class CppUtils
    {
        public static void Alert(Exception ex) => MessageBox.Show(ex.Message);
    }
}
