/*
 * Declares four logging calls; ValdaTorCaller passes caught purchase and refund exceptions to
 * ProcessException, leaving rethrow false.
 */
using System;

namespace ValdaTor.LogService
{
    /// <summary>
    /// Logging abstraction handed to ValdaTorCaller.
    /// </summary>
    public interface IValdaTorLog
    {
        void LogDebugMessage(string message);

        void LogInfoMessage(string message, bool sameline = false);

        void LogErrorMessage(string message);

        void ProcessException(Exception e, bool rethrow = false);
    }
}
