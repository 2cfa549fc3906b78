/*
 * Declares the healthcheck verb, which takes only the shared connection options.
 */
using CommandLine;

namespace ValdaTor
{
    [Verb("healthcheck", HelpText = "Test the communication with the POSTerminal")]
    public class HealthcheckOptions : BaseOptions
    {
    }
}
