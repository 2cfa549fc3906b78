using System;
namespace eRacunSender.LogService
{
    /// <summary>
    /// Interface defining logging functions for ERacun utility.
    /// </summary>
    public interface IERacunSenderLog
    {
        /// <summary>
        /// Logging debugging message in log file.
        /// </summary>
        /// <param name="message">Message to log.</param>
        void LogDebugMessage(string message);

        /// <summary>
        /// Logging info message to console output and log file.
        /// </summary>
        /// <param name="message">Message to log.</param>
        /// <param name="sameline">Indicates if message is written to the same line (true) or new line (false).</param>
        void LogInfoMessage(string message, bool sameline = false);

        /// <summary>
        /// Logging error message to console output and log file.
        /// </summary>
        /// <param name="message">Error message to log.</param>
        void LogErrorMessage(string message);

        /// <summary>
        /// rethrow is false when omitted. The helpers here catch exceptions themselves and report
        /// them through LogErrorMessage instead.
        /// </summary>
        void ProcessException(Exception e, bool rethrow = false);

    }
}
