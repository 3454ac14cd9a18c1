/*
 * Creates one AddinCore on first use and returns it on every call.
 */
namespace SOLNENIA.My
{
    internal static class Shared
    {
        private static AddinCore fAddinCore;

        public static AddinCore AddinCore() => fAddinCore ?? (fAddinCore = new AddinCore());
    }
}
