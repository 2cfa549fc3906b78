/*
 * Entry point: creates the file logger, lets CommandLine pick the verb from the arguments, and
 * runs the matching operation on a new ValdaTorCaller, whose 0 or 1 result becomes the process
 * exit code.
 */
using CommandLine;
using ValdaTor.LogService;

namespace ValdaTor
{
    class ValdaTorMain
    {
        /// <summary>
        /// Static so the Run methods can reach it; Main assigns it before parsing, and they depend
        /// on that order.
        /// </summary>
        private static IValdaTorLog _log;
        private static int RunPurchaseAndReturnExitCode(PurchaseOptions purchaseOptions)
        {
            _log.LogDebugMessage("purchase action started");
            var caller = new ValdaTorCaller(_log, purchaseOptions);
            return caller.Purchase(purchaseOptions);
        }

        private static int RunRefundAndReturnExitCode(RefundOptions refundOptions)
        {
            _log.LogDebugMessage("refund action started");
            var caller = new ValdaTorCaller(_log, refundOptions);
            return caller.Refund(refundOptions);
        }

        private static int RunHealthcheckAndReturnExitCode(HealthcheckOptions healthcheckOptions)
        {
            _log.LogDebugMessage("Healthcheck action started");
            var caller = new ValdaTorCaller(_log, healthcheckOptions);
            return caller.Healthcheck(healthcheckOptions);
        }

        /// <summary>
        /// Parse failures, such as an unknown verb or a missing required option, exit with 1, the
        /// same code as a failed operation.
        /// </summary>
        private static int HandleError()
        {
            return 1;
        }

        static int Main(string[] args)
        {
            _log = new FileLog();

            // MapResult calls only the lambda whose type matches the parsed verb, or the error
            // lambda when parsing failed.
            return Parser.Default.ParseArguments<PurchaseOptions, RefundOptions, HealthcheckOptions>(args)
                .MapResult(
                    (PurchaseOptions opts) => RunPurchaseAndReturnExitCode(opts),
                    (RefundOptions opts) => RunRefundAndReturnExitCode(opts),
                    (HealthcheckOptions opts) => RunHealthcheckAndReturnExitCode(opts),
                    errs => HandleError());
        }
    }
}
