/*
 * Base log entry with a message and a timestamp taken from local time at construction. Subclasses
 * set both through protected setters and supply a display Color.
 */
using System.Drawing;

namespace Fiskal.Logs
{
    public abstract class LogEntry
    {
        private System.DateTime timeStamp = System.DateTime.Now;
        private string message = "";

        public LogEntry()
        {
        }

        public string Message
        {
            get { return this.message; }
            // A null assignment is ignored, so Message is never null.
            protected set { if (value != null) this.message = value; }
        }

        public System.DateTime TimeStamp
        {
            get { return this.timeStamp; }
            protected set { this.timeStamp = value; }
        }

        public abstract Color Color { get; }

        public override string ToString()
        {
            // Renders as "timestamp: message", using the current culture's date format.
            return $"{this.timeStamp}: {this.Message}";
        }
    }
}
