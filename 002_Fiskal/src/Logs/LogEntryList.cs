/*
 * An EventList restricted to LogEntry types, adding no behaviour of its own.
 */
using Fiskal.List;

namespace Fiskal.Logs
{
    public class LogEntryList<T> : EventList<T>
        where T : LogEntry
    {
        public LogEntryList()
        {
        }
    }
}
