// Replacement for the maker's Zensaro.Calvin library, which can't be had: file access helper.
using System.IO;

namespace Zensaro.Calvin.Utilities
{
    /// <summary>
    /// File helpers
    /// </summary>
    public static class UtilitiesHelper
    {
        /// <summary>
        /// Gives the user read and write access to the path (its Unix file mode; Windows is left as it is).
        /// </summary>
        /// <param name="path">file or folder</param>
        public static void AddUserFileReadWriteAccess(string path)
        {
            if (!System.OperatingSystem.IsWindows())
            {
                File.SetUnixFileMode(path, File.GetUnixFileMode(path) | UnixFileMode.UserRead | UnixFileMode.UserWrite);
            }
        }
    }
}
