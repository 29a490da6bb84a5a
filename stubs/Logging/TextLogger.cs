// Replacement for the maker's Zensaro.Logging library, which can't be had: the logger interface
// and a logger that appends each message as a line to a text file.
using System.IO;

using Zensaro.Core.Common;

namespace Zensaro.Logging
{
    /// <summary>
    /// Writes log messages
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Writes one message
        /// </summary>
        void Write(string message, Category category, Severity severity);
    }

    /// <summary>
    /// Logger that appends each message as a line to a text file
    /// </summary>
    public class TextLogger : ILogger
    {
        private readonly string m_FileName;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fileName">log file</param>
        public TextLogger(string fileName)
        {
            m_FileName = fileName;
        }

        /// <inheritdoc/>
        public void Write(string message, Category category, Severity severity)
        {
            File.AppendAllText(m_FileName, severity + " " + category + ": " + message + System.Environment.NewLine);
        }
    }
}
