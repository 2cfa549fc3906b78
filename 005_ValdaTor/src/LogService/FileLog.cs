/*
 * Writes log entries tagged Debug, Info or Error to both the console and a text file. The three
 * public log methods all pass through one private writer. That writer labels each entry, prints
 * it, and then appends one timestamped line to the file. Exception handling logs the message and
 * stack trace of the exception and of its inner exception, and can optionally throw a new
 * exception.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ValdaTor.LogService
{
    public class FileLog : IValdaTorLog
    {
        private enum EntryType
        {
            Debug,
            Info,
            Error
        };

        private readonly string fileName;

        public FileLog(string fileName)
        {
            this.fileName = fileName;
        }

        public FileLog()
        {
            // The default file sits beside the executable, and its name carries the year and month
            // taken once here, so an instance keeps writing to the same file even after the month
            // changes.
            fileName = Path.GetDirectoryName(Application.ExecutablePath) + "\\POSIntegration.log-" + $"{DateTime.Now:yyyy-MM}" + ".txt";
        }

        private void PrintOutMessage(string message, EntryType entryType = EntryType.Info, bool sameline = false)
        {
            var strentrytype = "";
            switch (entryType)
            {
                case EntryType.Info:
                    {
                        strentrytype = "[Info ]";
                        break;
                    }
                case EntryType.Debug:
                    {
                        strentrytype = "[Debug]";
                        break;
                    }
                case EntryType.Error:
                    {
                        strentrytype = "[Error]";
                        break;
                    }
            }

            // When sameline is false, a leading carriage return moves the cursor back to the start
            // of the current console line before printing.
            if (sameline)
                Console.WriteLine(strentrytype + " >> " + message);
            else
                Console.WriteLine("\r" + strentrytype + " >> " + message);

            // AppendText creates the file if it is absent, and the using block closes it after
            // each entry.
            using (var w = File.AppendText(fileName))
            {
                w.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss}" + " : " + strentrytype + " >> " + message);
            }
        }

        public void LogDebugMessage(string message)
        {
            PrintOutMessage(message, EntryType.Debug);
        }

        public void LogInfoMessage(String message, bool sameline = false)
        {
            PrintOutMessage(message, EntryType.Info, sameline);
        }

        public void LogErrorMessage(string message)
        {
            PrintOutMessage(message, EntryType.Error);
        }

        public void ProcessException(Exception e, bool rethrow = false)
        {
            LogErrorMessage(e.Message);
            LogErrorMessage("STACK TRACE");
            LogErrorMessage(e.StackTrace);
            if (e.InnerException != null)
            {
                LogErrorMessage(e.InnerException.Message);
                LogErrorMessage("STACK TRACE");
                LogErrorMessage(e.InnerException.StackTrace);
            }
            // The thrown exception is a new plain Exception with only the message, so the original
            // type and stack trace are not carried over, though any inner exception is.
            if (rethrow)
            {
                if (e.InnerException != null)
                {
                    throw new Exception(e.Message, e.InnerException);
                }
                throw new Exception(e.Message);
            }
        }
    }
}
