/*
 * In-memory generic log that keeps a file name and appends entries to a LogEntryList. Because
 * entries is typed as that list, each AddEntry fires its DataChanged event.
 */
namespace Fiskal.Logs
{
    public class Log<T> where T : LogEntry
    {
        private string logFile;
        private LogEntryList<T> entries = new LogEntryList<T>();

        public Log(string logFile)
        {
            this.logFile = logFile;
        }

        public virtual void AddEntry(T entry)
        {
            this.entries.Add(entry);
        }

        public LogEntryList<T> Entries => this.entries;
    }
}
