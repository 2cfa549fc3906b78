/*
 * Holds the options every verb shares: CommandLine fills these properties from --ip, --port, --mac
 * and --systemid, plus the optional --responseTimeout and --useSimulator, before a verb runs.
 */
using CommandLine;

namespace ValdaTor
{
    /// <summary>
    /// Shared connection and transaction options; every verb inherits them, and ValdaTorCaller picks
    /// simulator or TCP transport from them.
    /// </summary>
    public class BaseOptions
    {
        [Option("ip", Required = true, HelpText = "Ip address of the terminal")]
        public string IpAddress { get; set; }

        [Option("port", Required = true, HelpText = "Ip port of the terminal")]
        public int IpPort { get; set; }

        [Option("mac", Required = true, HelpText = "mac key")]
        public string Mac { get; set; }

        /// <summary>
        /// Passed to the TCP service as its response wait, 6000 ms unless given; the simulator
        /// branch does not use it.
        /// </summary>
        [Option("responseTimeout", Required = false, HelpText = "Miliseconds to wait on the POS answer before timeout", Default = 6000)]
        public int ResponseTimeout { get; internal set; }

        [Option("systemid", Required = true, HelpText = "Unique transaction identifier")]
        public string SystemId { get; set; }

        /// <summary>
        /// When true, ValdaTorCaller builds the simulator service and does not read IpAddress,
        /// IpPort or ResponseTimeout.
        /// </summary>
        [Option("useSimulator", Required = false, HelpText = "Should we use JalsaLix POS simulator", Default = false)]
        public bool UseSimulator { get; set; }
    }
}
