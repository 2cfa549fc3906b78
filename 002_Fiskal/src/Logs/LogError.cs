/*
 * Error log entry holding an integer code and a message, shown in red. ToString prefixes the code
 * in decimal; e.g. ServerError (0xB) gives "(Error 11) <time>: <message>".
 */
using System.Drawing;

namespace Fiskal.Logs
{
    public class LogError : LogEntry
    {
        private int errcode;

        public LogError(int errorCode, string message)
        {
            this.errcode = errorCode;
            this.Message = message;
        }

        public int ErrorCode
        {
            get
            {
                return this.errcode;
            }
        }

        public override Color Color => Color.Red;

        public override string ToString()
        {
            return $"(Error {this.errcode}) {base.ToString()}";
        }
    }
}
