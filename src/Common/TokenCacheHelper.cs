using System.IO;

namespace PelvoNor.Common
{
    /// <summary>
    /// Where the Microsoft sign-in cache is kept
    /// </summary>
    public static class TokenCacheHelper
    {
        /// <summary>
        /// The cache file beside the program; while it exists the user is signed in silently
        /// </summary>
        public static readonly string CacheFilePath = Path.Combine(Path.GetDirectoryName(typeof(TokenCacheHelper).Assembly.Location), "msalcache.bin3");
    }
}
