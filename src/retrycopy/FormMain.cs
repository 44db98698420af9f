using System.Windows.Forms;
using System;
using Ambiesoft;
using static Ambiesoft.AmbLib;
using static retrycopy.Properties.Settings;
using Settings = retrycopy.Properties.Settings;
using Microsoft.Win32;
using System.Runtime.CompilerServices;

namespace retrycopy
{
    /// <summary>
    /// Raised on a read or write failure; the returned UserResponceOfFail tells the copy loop how
    /// to continue from position.
    /// </summary>
    internal delegate UserResponceOfFail RISDLLLLDwIIDelegate(
        int threadIndex,
        string message, long position,
        long size, UInt32 errorCode,
        int retryCount, int maxRetry);
}
