/*
 * Shared default settings: three retries and a 512-byte buffer.
 */
namespace retrycopy.Properties
{
    internal class Settings
    {
        internal static Settings Default = new();
        internal int RetryCount = 3;
        internal int BufferSize = 512;
    }
}
