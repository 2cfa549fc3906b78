/*
 * A Log specialised to LogError entries, passing the file name through.
 */
namespace Fiskal.Logs
{
    public class ErrorLog : Log<LogError>
    {
        public ErrorLog(string logFile) : base(logFile)
        {
            
        }
    }
}
