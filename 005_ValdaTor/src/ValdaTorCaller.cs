/*
 * Runs a terminal operation. The constructor builds a JalsaLix client over either a simulator or a
 * TCP service; Purchase, Refund and Healthcheck each open a fresh response file, call the client
 * and write the result there. Purchase and Refund write the client's response as indented JSON, or
 * an ERROR-coded response of the same type when the call throws, and return 0 or 1 as an exit
 * code. Healthcheck writes plain OK or ERROR to healthcheck.txt.
 */
using System;
using ZalroLio.Data.Models;
using ZalroLio.SDK;
using ZalroLio.Services.PosSimulator;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using ValdaTor.LogService;
using ZalroLio.Services.TCP;

namespace ValdaTor
{
    public class ValdaTorCaller
    {
        /// <summary>
        /// Set once in the constructor; all three operations go through it.
        /// </summary>
        private readonly IJalsaLix _jalsaLix;
        private readonly IValdaTorLog _log;

        /// <summary>
        /// Builds the fallback written when a purchase throws, so the response file still holds a
        /// PurchaseResponse, with ResponseCode ERROR.
        /// </summary>
        public string PurchaseErrorMessage()
        {
            var response = new PurchaseResponse { ResponseCode = "ERROR", ResponseTextMessage = "ERROR" };

            var serializedResponse =
                    JsonConvert.SerializeObject(response, Newtonsoft.Json.Formatting.Indented);

            return serializedResponse;
        }

        /// <summary>
        /// The same fallback for refunds, typed as RefundResponse so the file keeps the refund
        /// shape.
        /// </summary>
        public string RefundErrorMessage()
        {
            var response = new RefundResponse { ResponseCode = "ERROR", ResponseTextMessage = "ERROR" };

            var serializedResponse =
                    JsonConvert.SerializeObject(response, Newtonsoft.Json.Formatting.Indented);

            return serializedResponse;
        }

        /// <summary>
        /// Both branches hand the MAC key to the service and again to JalsaLix; the TCP branch also
        /// passes a fixed 3000 and the configured response timeout.
        /// </summary>
        public ValdaTorCaller(IValdaTorLog log, BaseOptions baseOptions)
        {
            _log = log;

            if (baseOptions.UseSimulator)
            {

                _jalsaLix = new JalsaLix(new PosSimulatorService(baseOptions.Mac), baseOptions.Mac);
            }
            else
            {
                _jalsaLix = new JalsaLix(
                    new TCPCommunicationService(
                        baseOptions.IpAddress,
                        baseOptions.IpPort,
                        3000,
                        baseOptions.ResponseTimeout),
                          baseOptions.Mac);
            }

        }

        /// <summary>
        /// Resolves fileName against the executable's folder (an absolute fileName is kept as is by
        /// Path.Combine), deletes any old file, and opens an appending writer on the new empty one,
        /// which the caller must close. E.g. resp.json becomes &lt;exe folder&gt;\resp.json.
        /// </summary>
        private StreamWriter PrepareResponseFile(string fileName)
        {
            var responseFilePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), fileName);

            if (File.Exists(responseFilePath))
            {
                File.Delete(responseFilePath);
            }
            return File.AppendText(responseFilePath);
        }

        public int Refund(RefundOptions refundOptions)
        {

            // Opened before the try block, so an exception while preparing the file leaves the
            // method without writing the ERROR response.
            var responseFile = PrepareResponseFile(refundOptions.ResponseFilename);
            var refundRequest =
                new RefundRequest
                {
                    SystemId = refundOptions.SystemId,
                    Amount = Convert.ToDecimal(refundOptions.Amount),
                    Currency = (ZalroLio.Data.Enums.CurrencyEnum)refundOptions.Currency,
                    Language = (ZalroLio.Data.Enums.LanguageEnum)refundOptions.Language,
                    PrepareTicketReceipt = ZalroLio.Data.Enums.PrepareTicketReceiptEnum.PrintAllOnPOS,
                    ContractNumber = refundOptions.ContractNumber,
                    StartDate = DateTime.Now
                };

            try
            {
                _log.LogInfoMessage("Calling JalsaLix to start the Refund");
                var refundResponse = _jalsaLix.Refund(refundRequest);

                var serializedResponse = JsonConvert.SerializeObject(refundResponse, Newtonsoft.Json.Formatting.Indented);

                _log.LogInfoMessage($"Prolaz returned RefundResponse with ReponseCode: {refundResponse.ResponseCode} and refundResponse: {refundResponse.ResponseTextMessage}");
                _log.LogDebugMessage($"refundResponse: {serializedResponse}");

                // Close flushes the writer, so the JSON is on disk before the exit code is
                // returned.
                responseFile.Write(serializedResponse);
                responseFile.Close();

                return 0;
            }
            catch (Exception e)
            {
                // The error body stands in for the missing response; the exception then goes to
                // ProcessException with rethrow left false, and the method returns 1.
                responseFile.Write(RefundErrorMessage());
                responseFile.Close();

                _log.ProcessException(e);
                return 1;
            }
        }

        public int Healthcheck(HealthcheckOptions healthcheckOptions)
        {

            // Always the fixed name healthcheck.txt in the executable's folder, whatever the
            // options hold.
            var responseFile = PrepareResponseFile("healthcheck.txt");

            try
            {
                _log.LogInfoMessage("Calling JalsaLix to check Info/status of the terminal");

                // Only whether Info throws matters: its return value is discarded and the
                // cash-back amount is zero.
                _jalsaLix.Info(new InfoRequest
                {
                    SystemId = healthcheckOptions.SystemId,
                    CashBackAmount = decimal.Zero,
                    PrepareTicketReceipt = ZalroLio.Data.Enums.PrepareTicketReceiptEnum.PrintAllOnPOS
                });

                _log.LogInfoMessage("Info/status OK");

                responseFile.Write("OK");
                responseFile.Close();

                return 0;
            }
            catch (Exception e)
            {
                // Failures are logged at info level with the exception message only, not through
                // ProcessException.
                _log.LogInfoMessage($"Info/status ERROR: {e.Message}");

                responseFile.Write("ERROR");
                responseFile.Close();

                return 1;
            }
        }

        public int Purchase(PurchaseOptions purchaseOptions)
        {
            var responseFile = PrepareResponseFile(purchaseOptions.ResponseFilename);

            // PrintTicketOption is cast directly, so the default 1 maps to PrintAllOnPOS, as the
            // option's help text states.
            var purchaseRequest = new PurchaseRequest
            {
                Amount = Convert.ToDecimal(purchaseOptions.Amount),
                SystemId = purchaseOptions.SystemId,
                ContractNumber = purchaseOptions.ContractNumber,
                Currency = (ZalroLio.Data.Enums.CurrencyEnum)purchaseOptions.Currency,
                Language = (ZalroLio.Data.Enums.LanguageEnum)purchaseOptions.Language,
                IsWithInstallments = purchaseOptions.Installments,
                PrepareTicketReceipt = (ZalroLio.Data.Enums.PrepareTicketReceiptEnum)purchaseOptions.PrintTicketOption,
                StartDate = DateTime.Now
            };

            try
            {
                _log.LogInfoMessage("Calling JalsaLix to start the Purchase");
                // Any exception from the client lands in the catch block, which writes the ERROR
                // response and returns 1.
                var purchaseResponse = _jalsaLix.Purchase(purchaseRequest);

                var serializedResponse = JsonConvert.SerializeObject(purchaseResponse, Newtonsoft.Json.Formatting.Indented);

                _log.LogInfoMessage($"Prolaz returned PurchaseResponse with ReponseCode: {purchaseResponse.ResponseCode} and ResponseMessage: {purchaseResponse.ResponseTextMessage}");
                _log.LogDebugMessage($"PurchaseResponse: {serializedResponse}");

                responseFile.Write(serializedResponse);
                responseFile.Close();

                return 0;
            }
            catch (Exception e)
            {
                responseFile.Write(PurchaseErrorMessage());
                responseFile.Close();

                _log.ProcessException(e);
                return 1;
            }
        }
    }
}
