// Replacement for the maker's Zensaro.Utilities library, which can't be had: the shared strings
// that the library reads.
namespace Zensaro.Utilities
{
    /// <summary>
    /// Shared resource strings
    /// </summary>
    public static class IxmelorResource
    {
        /// <summary>
        /// Key under which the text logger is registered
        /// </summary>
        public const string TextLoggerKey = "TextLogger";

        /// <summary>
        /// Dot between the parts of a file name
        /// </summary>
        public const string WFDot = ".";

        /// <summary>
        /// Format of an error log entry: method, message, source, stack trace
        /// </summary>
        public const string LogFormat = "{0}: {1} Source: {2} Stack trace: {3}";
    }
}
