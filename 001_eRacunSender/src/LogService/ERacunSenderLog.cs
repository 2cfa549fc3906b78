/*
 * Writes log messages at three levels to the console and appends them, one timestamped line each,
 * to a text file. Both constructors only fix the file path, and every public logging method goes
 * through one private routine that picks the level tag, prints, then appends. Exceptions are
 * logged as message plus stack trace, with optional rethrow.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace eRacunSender.LogService
{
    public class ERacunSenderLog : IERacunSenderLog
    {
        private readonly String fileName;
        private enum EntryType
        {
            Debug,
            Info,
            Error
        }

        public ERacunSenderLog(String fileName) => this.fileName = fileName;
        
        /// <summary>
        /// The default file sits beside the executable, with year and month in its name, so a new
        /// file starts each month; a running instance keeps the month it was built in.
        /// </summary>
        public ERacunSenderLog() => 
            fileName = Path.GetDirectoryName(Application.ExecutablePath) + "\\eRacunSender.log-" + $"{DateTime.Now:yyyy-MM}" + ".txt";

        private void PrintOutMessage(String message, EntryType entryType = EntryType.Info, Boolean sameline = false)
        {
            var logtype = "";
            switch (entryType)
            {
                case EntryType.Info:
                    logtype = "[Info ]";
                    break;
                case EntryType.Debug:
                    logtype = "[Debug]";
                    break;
                case EntryType.Error:
                    logtype = "[Error]";
                    break;
            }

            // Without sameline the line starts with a carriage return, so it overwrites text
            // already on the current console line.
            if (sameline)
                Console.WriteLine(logtype + $" >> {message}");
            else
                Console.WriteLine($"\r{logtype} >> {message}");

            // AppendText creates the file when absent; opening per message flushes each entry
            // immediately.
            using (var sw = File.AppendText(fileName))
            {
                sw.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss}" + " : " + logtype + $" >> {message}");
            }
        }

        public void LogDebugMessage(String message) => PrintOutMessage(message, EntryType.Debug);

        public void LogInfoMessage(String message, Boolean sameline = false) => PrintOutMessage(message, sameline: sameline);

        public void LogErrorMessage(String message) => PrintOutMessage(message, EntryType.Error);

        public void ProcessException(Exception e, Boolean rethrow = false)
        {
            LogErrorMessage(e.Message);
            LogErrorMessage("STACK TRACE");
            LogErrorMessage(e.StackTrace);

            // Only one level of inner exception is logged.
            if (e.InnerException != null)
            {
                LogErrorMessage(e.InnerException.Message);
                LogErrorMessage("STACK TRACE");
                LogErrorMessage(e.InnerException.StackTrace);
            }

            if (rethrow)
            {
                // The new exception keeps the message and inner exception but not the original
                // stack trace.
                if (e.InnerException != null)
                    throw new Exception(e.Message, e.InnerException);
                else throw new Exception(e.Message);
            }
        }
    }
}
