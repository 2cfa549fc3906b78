using System;
using System.Text;
using Fiskal.Logs;

namespace Fiskal
{
    static class ErrorLogXT
    {
        /// <summary>
        /// One line per entry; an empty or missing log gives an empty string.
        /// </summary>
        public static string SerializeLog(ErrorLog log)
        {
            StringBuilder sb = new StringBuilder();
            if (log != null)
            {
                foreach (LogError entry in log.Entries)
                    sb.Append(entry.ToString()).Append(Environment.NewLine);
            }
            return sb.ToString();
        }
    }
}
