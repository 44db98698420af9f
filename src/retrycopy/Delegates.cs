/*
 * Declares callback signatures, some with one-byte bool returns for unmanaged interop, and the set
 * of answers a read-error handler can give.
 */
using System.Runtime.InteropServices;

/// <summary>
/// U1 marshals the bool as one byte, not the default four-byte Win32 BOOL.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal delegate bool BDwDelegate(uint value);

[return: MarshalAs(UnmanagedType.U1)]
internal delegate bool BSDelegate(string text);

internal delegate void VLLIDelegate(long position, int percent);

internal delegate void VVDelegate();

namespace retrycopy
{
    /// <summary>
    /// Explicit int values; RR_NONE is the default zero.
    /// </summary>
    public enum READERROR_RESPONSE : int
    {
        RR_NONE = 0,
        RR_RETRY = 1,
        RR_WRITEZERO = 2,
        RR_CANCEL = 3,
    }

    internal delegate READERROR_RESPONSE RSDLLLLDwIDelegate(string source, long positionError, long sectorSize, uint error, int tryCount);

    /// <summary>
    /// Same as the previous signature plus a trailing flags argument.
    /// </summary>
    internal delegate READERROR_RESPONSE RSDLLLLDwIIDelegate(string source, long positionError, long sectorSize, uint error, int tryCount, int flags);
}
