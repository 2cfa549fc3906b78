/*
 * Exercises the ValdaTor command-line program and the JalsaLix SDK against two terminal sources:
 * the in-process PosSimulatorService, and a StandIn object that is opened on a TCP port and closed
 * by its using block. Command-line tests start ValdaTor.exe through Run.Program and read the JSON
 * or text file it writes into Run.BinDir(Part). SDK tests build JalsaLix over a communication
 * service and check response codes, events, batch state, logging and receipt output. The MAC key
 * "KEY" has to match on both sides for a call to succeed.
 */
using System.IO;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;
using ZalroLio.Data.Models;
using ZalroLio.SDK;
using ZalroLio.Parsing;
using ZalroLio.Services.PosSimulator;
using ZalroLio.Services.TCP;

namespace Tests
{
    public class ValdaTorTests
    {
        /// <summary>
        /// Every Run call passes this value, so the relative output names given with --response are
        /// read back from Run.BinDir(Part).
        /// </summary>
        const string Part = "005_ValdaTor";

        /// <summary>
        /// Runs a purchase with the fixed MAC key, the given system id and resp.json as the output
        /// file, then appends the caller's options; it returns the parsed file and hands back the
        /// exit code through code.
        /// </summary>
        static JObject Purchase(string extra, out int code, string systemId = "S1")
        {
            var file = Path.Combine(Run.BinDir(Part), "resp.json");
            // Removing the old file first means a stale resp.json from an earlier test cannot pass
            // for this run's answer; deleting a file that is not there does not throw.
            File.Delete(file);
            code = Run.Program(Part, "ValdaTor.exe", $"purchase --mac KEY --systemid {systemId} --response resp.json " + extra).Code;
            // If the program wrote no file, ReadAllText throws and the calling test fails there,
            // before any assertion.
            return JObject.Parse(File.ReadAllText(file));
        }

        [Fact]
        public void PurchaseOnSimulatorIsApprovedAndLogged()
        {
            // The ip and port options are still given in simulator mode; the simulator approves
            // the amount 1000.
            var response = Purchase("--ip 127.0.0.1 --port 1 --ammount 1000 --useSimulator", out var code);
            Assert.Equal(0, code);
            Assert.Equal("ODOBRENO", (string)response["ResponseTextMessage"]);
            Assert.Equal("S1", (string)response["SystemId"]);
            Assert.Equal(1000m, (decimal)response["OriginalAmount"]);
            // Only the presence of a file matching POSIntegration.log-*.txt is checked, not what
            // it contains.
            Assert.NotEmpty(Directory.GetFiles(Run.BinDir(Part), "POSIntegration.log-*.txt"));
        }

        [Fact]
        public void PurchaseOnSimulatorIsDeclined()
        {
            // One unit above the approved amount, the simulator declines with text ODBIJENO and
            // code 05 while the exit code stays 0.
            var response = Purchase("--ip 127.0.0.1 --port 1 --ammount 1001 --useSimulator", out var code);
            Assert.Equal(0, code);
            Assert.Equal("ODBIJENO", (string)response["ResponseTextMessage"]);
            Assert.Equal("05", (string)response["OriginalResponseCode"]);
        }

        [Fact]
        public void MissingRequiredOptionExitsOneWithoutFile()
        {
            var file = Path.Combine(Run.BinDir(Part), "resp.json");
            File.Delete(file);
            // Every required option except --mac is present, so the failure, the output mentioning
            // "mac" and the missing file can all be traced to that one option.
            var result = Run.Program(Part, "ValdaTor.exe", "purchase --ip 127.0.0.1 --port 1 --systemid S1 --ammount 1000 --response resp.json --useSimulator");
            Assert.Equal(1, result.Code);
            Assert.Contains("mac", result.Output);
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void SimulatorHoldsRaiseOnHoldBeforeTheAnswer()
        {
            // The simulator and the SDK use the same key, so the simulator's reply passes the
            // SDK's MAC check.
            var sdk = new JalsaLix(new PosSimulatorService("KEY"), "KEY");
            var holds = 0;
            sdk.OnHold += (s, e) => holds++;
            var response = sdk.Purchase(new PurchaseRequest { SystemId = "H1", Amount = 100m });
            // Two OnHold events are counted before Purchase returns with the approving answer.
            Assert.Equal(2, holds);
            Assert.Equal("00", response.ResponseCode);
            Assert.Equal("ODOBRENO", response.ResponseTextMessage);
        }
    
        /// <summary>
        /// The terminal answers on pos.Port. The last constructor argument is the one the timeout
        /// test lowers to 1000.
        /// </summary>
        static JalsaLix Sdk(StandIn pos, string key = "KEY") =>
            new JalsaLix(new TCPCommunicationService("127.0.0.1", pos.Port, 3000, 6000), key);

        [Fact]
        public void PurchaseAndRefundOverTcpAreAnsweredByTheTerminal()
        {
            // The StandIn is given the same key the program is given, so the MAC on each side
            // matches.
            using (var pos = new StandIn("pos", "--mac KEY"))
            {
                var tcp = $"--ip 127.0.0.1 --port {pos.Port} ";
                var approved = Purchase(tcp + "--ammount 12.5", out var code);
                Assert.Equal(0, code);
                Assert.Equal("00", (string)approved["ResponseCode"]);
                Assert.Equal(12.5m, (decimal)approved["OriginalAmount"]);
                // Over TCP an amount of 12.5 is approved and 6000 is declined with code 05, while
                // the exit code stays 0 for both.
                var declined = Purchase(tcp + "--ammount 6000", out code);
                Assert.Equal(0, code);
                Assert.Equal("05", (string)declined["ResponseCode"]);

                File.Delete(Path.Combine(Run.BinDir(Part), "refund.json"));
                var refund = Run.Program(Part, "ValdaTor.exe", "refund " + tcp + "--mac KEY --systemid R1 --ammount 2 --response refund.json");
                Assert.Equal(0, refund.Code);
                var response = JObject.Parse(File.ReadAllText(Path.Combine(Run.BinDir(Part), "refund.json")));
                // The refund answer reports transaction type 02.
                Assert.Equal("02", (string)response["TransactionType"]);
                Assert.Equal("00", (string)response["ResponseCode"]);
            }
        }

        [Fact]
        public void HealthcheckIsOkWithTheTerminalAndErrorWithout()
        {
            // args is declared outside the using block so the same command can be run again after
            // the StandIn has been disposed.
            string args;
            // The healthcheck command takes no --response option; its result is read from
            // healthcheck.txt in the bin folder.
            var file = Path.Combine(Run.BinDir(Part), "healthcheck.txt");
            using (var pos = new StandIn("pos"))
            {
                args = $"healthcheck --ip 127.0.0.1 --port {pos.Port} --mac KEY --systemid H1";
                Assert.Equal(0, Run.Program(Part, "ValdaTor.exe", args).Code);
                Assert.Equal("OK", File.ReadAllText(file));
            }
            // With the StandIn disposed, the same command exits with 1 and overwrites the file
            // with ERROR.
            Assert.Equal(1, Run.Program(Part, "ValdaTor.exe", args).Code);
            Assert.Equal("ERROR", File.ReadAllText(file));
        }

        [Fact]
        public void CroatianLetterInSystemIdKeepsTheMacValid()
        {
            using (var pos = new StandIn("pos"))
            {
                // "Č1" is outside ASCII; the call succeeds only if both sides compute the MAC over
                // the same bytes, and the test checks the TCP path and then the simulator path.
                var response = Purchase($"--ip 127.0.0.1 --port {pos.Port} --ammount 3", out var code, "Č1");
                Assert.Equal(0, code);
                Assert.Equal("Č1", (string)response["SystemId"]);
            }
            var simulated = new JalsaLix(new PosSimulatorService("KEY"), "KEY").Purchase(new PurchaseRequest { SystemId = "Č1", Amount = 1000m });
            Assert.Equal("ODOBRENO", simulated.ResponseTextMessage);
        }

        [Fact]
        public void FinancialCallsAreAnsweredAndTheReceiptPrints()
        {
            using (var pos = new StandIn("pos"))
            {
                var sdk = Sdk(pos);
                var purchase = sdk.Purchase(new PurchaseRequest { SystemId = "F1", Amount = 10m, StartDate = System.DateTime.Now });
                Assert.Equal("00", purchase.ResponseCode);
                Assert.Equal("00", sdk.PreAuthorize(new PreAuthorizationRequest { SystemId = "F2", Amount = 5m }).ResponseCode);
                Assert.Equal("00", sdk.Refund(new RefundRequest { SystemId = "F3", Amount = 1m }).ResponseCode);
                Assert.Equal("00", sdk.CompletionOrCapture(new CompletionOrCaptureRequest { SystemId = "F4", Amount = 5m }).ResponseCode);
                Assert.Equal("00", sdk.Void(new VoidRequest { SystemId = "F5", Amount = 1m }).ResponseCode);
                // An empty ReverseRequest is still answered, with transaction type 05, and the
                // installment purchase reports 06.
                Assert.Equal("05", sdk.Reverse(new ReverseRequest()).TransactionType);
                var installments = sdk.PurchaseWithInstallments(new PurchaseRequest { SystemId = "F6", Amount = 6m, NumberOfInstallments = 3, InstallmentType = 2 });
                Assert.Equal("06", installments.TransactionType);
                // Balance = limit 5000 less the batch: purchase 10 + installments 6 - refund 1.
                Assert.Equal(4985m, sdk.BalanceEnquiry(new BalanceEnquiryRequest { SystemId = "F7" }).OriginalAmount);
                Assert.Equal("00", sdk.PurchaseWithTip(new PurchaseWithTipRequest { SystemId = "F8", Amount = 2m, TipAmount = 1m }).ResponseCode);
                // GetSystemIdResult returns a more general type, so IsType both checks the
                // concrete type and narrows it for the field checks that follow.
                var result = Assert.IsType<GetSystemIdResultResponse>(sdk.GetSystemIdResult(new GetSystemIdResultRequest { SystemId = "Q1", SystemIdQuery = "F1" }));
                Assert.Equal("F1", result.SystemIdQuery);
                Assert.Equal("00", result.ResponseCode);

                var html = InvoicePrinter.EncodedInvoiceToHtml(purchase.TransactionReceiptTicket);
                Assert.Contains("IZNOS:&nbsp;10.00", html);
                Assert.Contains("<p class=\"bold \">ODOBRENO</p>", html);
            }
        }

        [Fact]
        public void CardDataStaysOutOfTheLog()
        {
            // With the ${message} layout only the message text is kept, at Info level and above.
            var memory = new NLog.Targets.MemoryTarget { Layout = "${message}" };
            NLog.Config.SimpleConfigurator.ConfigureForTargetLogging(memory, NLog.LogLevel.Info);
            try
            {
                using (var pos = new StandIn("pos"))
                    Sdk(pos).Purchase(new PurchaseRequest { SystemId = "L1", Amount = 10m });
                var log = string.Join("\n", memory.Logs);
                Assert.Contains("\"SystemId\": \"L1\"", log);
                // The masked card number and the cardholder name must be absent, even though the
                // SystemId of the request is logged.
                Assert.DoesNotContain("************4242", log);
                Assert.DoesNotContain("KUPAC/TEST", log);
            }
            finally
            {
                // Clearing the configuration removes the memory target, so later tests do not log
                // into it.
                NLog.LogManager.Configuration = null;
            }
        }

        [Fact]
        public void ModifiedAmountMayCarryTheSMarker()
        {
            var parser = new Parser("KEY");
            var reply = new PosSimulatorService("KEY").SendAndReceive(parser.EncodeRequest(new PurchaseRequest { SystemId = "M1", Amount = 1000m }, "00"));
            // A reply ends with the 0x1C separator, so splitting it gives an empty last element,
            // and the MAC is the element before it.
            var fields = reply.Split('\x1C');
            // The S marker is put in front of the amount field, index 5.
            fields[5] = "S" + fields[5];
            // Dropping the last two elements removes the MAC and the empty tail. With fields [id,
            // …, MAC, ""] the body becomes "id␜…␜" with its trailing separator kept.
            var body = string.Join("\x1C", fields, 0, fields.Length - 2) + "\x1C";
            // The MAC is computed again over the altered body with the same key and ISO-8859-2
            // bytes, so decoding fails only if the marker itself cannot be read.
            var mac = new EncryptionService("KEY").EncryptToBase64(Encoding.GetEncoding("ISO-8859-2").GetBytes(body));
            Assert.Equal(1000m, ((PurchaseResponse)parser.DecodeResponse(body + mac + "\x1C")).ModifiedAmount);
        }

        [Fact]
        public void BatchTotalsAddPurchasesSubtractRefundsAndCloseResets()
        {
            using (var pos = new StandIn("pos"))
            {
                var sdk = Sdk(pos);
                sdk.Purchase(new PurchaseRequest { SystemId = "B1", Amount = 30m });
                sdk.Refund(new RefundRequest { SystemId = "B2", Amount = 10m });
                var totals = sdk.GetTotals(new GetTotalsRequest());
                // The net amount is 30 − 10 = 20, and the counter of 2 counts the refund as well
                // as the purchase.
                Assert.Equal(20m, totals.BatchTotalNetAmount);
                Assert.Equal("2", totals.BatchTotalCounter);
                Assert.Equal("OPEN", sdk.Info(new InfoRequest()).BatchStatus);
                var closed = sdk.CloseBatch(new CloseBatchRequest());
                Assert.Equal(20m, closed.BatchTotalNetAmount);
                // Closing reports the totals of the closed batch numbered 001; afterwards the
                // status is CLOSED and totals come from batch 002, starting at zero.
                Assert.Equal("001", closed.BatchNumber);
                Assert.Equal("CLOSED", sdk.Info(new InfoRequest()).BatchStatus);
                Assert.Equal("002", sdk.GetTotals(new GetTotalsRequest()).BatchNumber);
                Assert.Equal(0m, sdk.GetTotals(new GetTotalsRequest()).BatchTotalNetAmount);
            }
        }

        [Fact]
        public void MaintenanceCallsAreAcknowledgedOrAnswered()
        {
            using (var pos = new StandIn("pos"))
            {
                var sdk = Sdk(pos);
                Assert.True(sdk.Login());
                Assert.True(sdk.Maintenance());
                Assert.Equal("29", sdk.PrintReceipt(new PrintReceiptRequest { SystemId = "P1", ReceiptContent = "NLRACUN 1" }).TransactionType);
                sdk.Purchase(new PurchaseRequest { SystemId = "P2", Amount = 7m });
                Assert.Contains("IZNOS: 7.00", sdk.PrintTicketCopy(new PrintTicketCopyRequest()).TransactionReceiptTicket);
                // A raw Info request encoded with code 22 is sent as is; the raw reply begins with
                // its system id, the 0x1C separator and 22.
                var raw = sdk.SendGenericCommand(new Parser("KEY").EncodeRequest(new InfoRequest { SystemId = "G1" }, "22"));
                Assert.StartsWith("G1\u001c22", raw);
            }
        }

        [Fact]
        public void TerminalHoldsRaiseOnHold()
        {
            // "--holds 2" is passed to the StandIn, and the test expects exactly two OnHold events
            // before the approving answer.
            using (var pos = new StandIn("pos", "--holds 2"))
            {
                var sdk = Sdk(pos);
                var holds = 0;
                sdk.OnHold += (s, e) => holds++;
                Assert.Equal("00", sdk.Purchase(new PurchaseRequest { SystemId = "H1", Amount = 4m }).ResponseCode);
                Assert.Equal(2, holds);
            }
        }

        [Fact]
        public void WrongMacKeyGivesAnError()
        {
            // Only the SDK side has the wrong key; the terminal's reply then fails the MAC check,
            // and the purchase throws InvalidOperationException.
            using (var pos = new StandIn("pos", "--mac KEY"))
                Assert.Throws<System.InvalidOperationException>(() => Sdk(pos, "WRONG").Purchase(new PurchaseRequest { SystemId = "M1", Amount = 1m }));
        }

        [Fact]
        public void CallAfterATimeoutGetsItsOwnAnswer()
        {
            // The reply is delayed by 2500 ms, longer than the 1000 limit set below, so the first
            // purchase must time out.
            using (var pos = new StandIn("pos", "--delay 2500"))
            {
                var sdk = new JalsaLix(new TCPCommunicationService("127.0.0.1", pos.Port, 3000, 1000), "KEY");
                Assert.ThrowsAny<System.TimeoutException>(() => sdk.Purchase(new PurchaseRequest { SystemId = "A-1", Amount = 10m }));
                // The late answer to A-1 must not be taken as this call's result; the system id
                // and the amount show that B-2 got its own reply.
                var response = sdk.Purchase(new PurchaseRequest { SystemId = "B-2", Amount = 70m });
                Assert.Equal("B-2", response.SystemId);
                Assert.Equal(70m, response.OriginalAmount);
            }
        }

        [Fact]
        public void SimulatorAnswersAnUnknownOutcomeWithCode23()
        {
            // The simulator answers the amount 1012 with code 23, and its ticket contains the text
            // "key digits".
            var response = new JalsaLix(new PosSimulatorService("KEY"), "KEY").Purchase(new PurchaseRequest { SystemId = "E1", Amount = 1012m });
            Assert.Equal("23", response.ResponseCode);
            Assert.Contains("key digits", response.TransactionReceiptTicket);
        }
    }
}
