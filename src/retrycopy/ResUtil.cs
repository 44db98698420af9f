namespace retrycopy
{
    // Keys are their English text.
    internal static class ResUtil
    {
        internal static string getString(string key) => key;
    }
}
