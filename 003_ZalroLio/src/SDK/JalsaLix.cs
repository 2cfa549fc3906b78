/*
 * Drives a payment terminal through numbered commands. Each typed operation tags its request with
 * a two-character code and passes it to GetResponseFromPOS. That method encodes the request with a
 * Parser built from the MAC key, exchanges it through the communication service, decodes the
 * reply, and answers with an ACK or a NAK. A reply with response code "50" counts as interim: it
 * gets a negative ACK, raises OnHold, and the method waits for the next message. Login and
 * Maintenance only send, and SendGenericCommand bypasses the parser.
 */
using ZalroLio.Data.Models;
using ZalroLio.Parsing;
using ZalroLio.Services;
using System;
using System.Configuration;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json;

namespace ZalroLio.SDK
{
    public class JalsaLix : IJalsaLix
    {
        /// <summary>
        /// The three-argument constructor replaces this only when it is given a non-null custom
        /// logger.
        /// </summary>
        private NLog.ILogger logger = NLog.LogManager.GetCurrentClassLogger();
        private IParser _parser;
        private ICommunicationService _commService;

        /// <summary>
        /// Raised once per "50" reply, after the ACK(false) and before waiting for the next
        /// message, so handlers run on the calling thread while the command is still in progress.
        /// </summary>
        public event EventHandler OnHold;

        /// <summary>
        /// Both constructors create their own Parser from the MAC key and keep the supplied
        /// communication service.
        /// </summary>
        public JalsaLix(ICommunicationService commService, string MACkey)
        {
            _commService = commService;
            _parser = new Parser(MACkey);
        }
        public JalsaLix(ICommunicationService commService, string MACkey, NLog.ILogger customLogger)
        {
            if (customLogger != null)
                logger = customLogger;
            _commService = commService;
            _parser = new Parser(MACkey);
        }

        /// <summary>
        /// Runs one command exchange and returns the first reply whose code is not "50".
        /// TimeoutException, InvalidOperationException and SocketException pass through without a
        /// NAK, while any other failure, including an encode or decode error, sends NAK(true)
        /// before being rethrown. Exceptions rethrown from the inner catches are not caught by
        /// sibling clauses; they all reach the outer catch, which logs each one once.
        /// </summary>
        private BaseResponse GetResponseFromPOS(BaseRequest request, string transactionType)
        {
            try
            {
                try
                {
                    var encodedCommand = _parser.EncodeRequest(request, transactionType);

                    var responseString = _commService.SendAndReceive(encodedCommand);

                    var response = _parser.DecodeResponse(responseString);

                    // Loops for as long as the terminal keeps replying "50", ending only on a
                    // different code or on an exception from Receive or the decoder.
                    while (response.ResponseCode == "50")
                    {
                        DelayOnSendingAck();
                        // ACK(false) answers each interim reply, while ACK(true) is sent only
                        // after the final one.
                        _commService.SendACK(false);
                        OnHold?.Invoke(this, new EventArgs());
                        // Waits for the next message without sending a new command.
                        responseString = _commService.Receive();
                        response = _parser.DecodeResponse(responseString);
                    }

                    DelayOnSendingAck();
                    _commService.SendACK(true);
                    return response;
                }
                catch (TimeoutException ex)
                {
                    // Rethrown without sending a NAK, as are the two cases that follow.
                    throw ex;
                }
                catch (InvalidOperationException ex)
                {
                    throw ex;
                }
                catch (SocketException ex)
                {
                    throw ex;
                }
                catch (AggregateException ex)
                {
                    // Only the first inner exception is examined, because every branch throws. An
                    // inner TimeoutException or InvalidOperationException propagates without a
                    // NAK, but anything else, including an inner SocketException, gets a NAK
                    // first. The throw after the loop is reached only when the aggregate has no
                    // inner exceptions.
                    foreach (var inner in ex.Flatten().InnerExceptions)
                    {
                        if (inner is TimeoutException)
                        { throw inner; }
                        if (inner is InvalidOperationException)
                        { throw inner; }
                        else
                        {
                            DelayOnSendingAck();
                            _commService.SendNAK(true);
                            throw inner;
                        }
                    }
                    throw;
                }
                catch (Exception ex)
                {
                    // Every other failure is answered with NAK(true) after the configured pause.
                    DelayOnSendingAck();
                    _commService.SendNAK(true);
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                // Logs the full exception at Trace and only its message at Info.
                logger.Trace(ex);
                logger.Info("Exception: " + ex.Message);
                throw ex;
            }

        }

        /// <summary>
        /// Delay the system from sending the ACK, as it tends to not process correctly
        /// </summary>
        private void DelayOnSendingAck()
        {
            // Reads DelayOnSendingAck from appSettings on every call, as milliseconds for
            // Thread.Sleep. With no key there is no pause, a non-integer throws FormatException,
            // and a negative value other than -1 throws ArgumentOutOfRangeException.
            var key = "DelayOnSendingAck";
            string value = ConfigurationManager.AppSettings[key];
            if (value != null)
            {
                Thread.Sleep(int.Parse(value));
            }
        }

        /// <summary>
        /// Send 00 Command to POS
        /// </summary>
        /// <param name="request">POS will respond with decision (approved/denied)</param>
        /// <returns></returns>
        public PurchaseResponse Purchase(PurchaseRequest request)
        {
            logger.Trace("Calling method: " + System.Reflection.MethodBase.GetCurrentMethod().Name);

            // The cast throws InvalidCastException if the decoded object is not a
            // PurchaseResponse; the same holds for each typed command below.
            var response = (PurchaseResponse)GetResponseFromPOS(request, "00");
            return response;
        }

        /// <summary>
        /// Send 01 Command to POS
        /// </summary>
        /// <param name="request">POS will respond with decision (approved/denied)</param>
        public PreAuthorizationResponse PreAuthorize(PreAuthorizationRequest request)
        {
            logger.Trace("Calling method: " + System.Reflection.MethodBase.GetCurrentMethod().Name);

            var response = (PreAuthorizationResponse)GetResponseFromPOS(request, "01");
            return response;
        }

        /// <summary>
        /// Send 02 Command to POS
        /// </summary>
        /// <param name="request">POS will respond with decision (approved/denied)</param>
        public RefundResponse Refund(RefundRequest request)
        {
            logger.Trace("Calling method: " + System.Reflection.MethodBase.GetCurrentMethod().Name);

            var response = (RefundResponse)GetResponseFromPOS(request, "02");
            return response;
        }

        /// <summary>
        /// Send 03 Command to POS
        /// </summary>
        /// <param name="request">POS will respond with decision (approved/denied)</param>
        public CompletionOrCaptureResponse CompletionOrCapture(CompletionOrCaptureRequest request)
        {
            logger.Trace("Calling method: " + System.Reflection.MethodBase.GetCurrentMethod().Name);

            var response = (CompletionOrCaptureResponse)GetResponseFromPOS(request, "03");
            return response;
        }

        /// <summary>
        /// Send 04 Command to POS
        /// </summary>
        /// <param name="request">POS will respond with decision (approved/denied)</param>
        public VoidResponse Void(VoidRequest request)
        {
            logger.Trace("Calling method: " + System.Reflection.MethodBase.GetCurrentMethod().Name);

            var response = (VoidResponse)GetResponseFromPOS(request, "04");
            return response;
        }

        /// <summary>
        /// Send 05 Command to POS
        /// </summary>
        public ReverseResponse Reverse(ReverseRequest request)
        {
            logger.Trace("Calling method: " + System.Reflection.MethodBase.GetCurrentMethod().Name);

            // The request argument is not forwarded: null is encoded for code 05, as it also is
            // for 10, 12, 22 and 30 below.
            var response = (ReverseResponse)GetResponseFromPOS(null, "05");
            return response;
        }

        /// <summary>
        /// Send 06 Command to POS
        /// </summary>
        /// <param name="request">POS will respond with decision (approved/denied)</param>
        public PurchaseWithInstallmentsResponse PurchaseWithInstallments(PurchaseRequest request)
        {
            logger.Trace("Calling method: " + System.Reflection.MethodBase.GetCurrentMethod().Name);

            var response = (PurchaseWithInstallmentsResponse)GetResponseFromPOS(request, "06");
            return response;
        }

        /// <summary>
        /// Send 07 Command to POS
        /// </summary>
        /// <param name="request">POS will respond with decision (approved/denied)</param>
        public BalanceEnquiryResponse BalanceEnquiry(BalanceEnquiryRequest request)
        {
            logger.Trace("Calling method: " + System.Reflection.MethodBase.GetCurrentMethod().Name);

            var response = (BalanceEnquiryResponse)GetResponseFromPOS(request, "07");
            return response;
        }

        /// <summary>
        /// Send 08 Command to POS
        /// </summary>
        /// <param name="request">POS will respond with decision (approved/denied)</param>
        public PurchaseWithTipResponse PurchaseWithTip(PurchaseWithTipRequest request)
        {
            logger.Trace("Calling method: " + System.Reflection.MethodBase.GetCurrentMethod().Name);

            var response = (PurchaseWithTipResponse)GetResponseFromPOS(request, "08");
            return response;
        }

        /// <summary>
        /// Send 10 Command to POS
        /// </summary>
        public CloseBatchResponse CloseBatch(CloseBatchRequest request)
        {
            logger.Trace("Calling method: " + System.Reflection.MethodBase.GetCurrentMethod().Name);

            var response = (CloseBatchResponse)GetResponseFromPOS(null, "10");
            return response;
        }

        /// <summary>
        /// Send 12 Command to POS
        /// </summary>
        public GetTotalsResponse GetTotals(GetTotalsRequest request)
        {
            logger.Trace("Calling method: " + System.Reflection.MethodBase.GetCurrentMethod().Name);

            var response = (GetTotalsResponse)GetResponseFromPOS(null, "12");
            return response;
        }

        /// <summary>
        /// Send 20 Command to POS
        /// </summary>
        /// <returns>true or false</returns>
        public bool Login()
        {
            logger.Trace("Calling method: " + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                // Login only sends: no reply is read, no ACK or NAK is sent, and the result of
                // Send is returned as is; any exception is logged and rethrown.
                var encodedCommand = _parser.EncodeRequest(null, "20");

                var result = _commService.Send(encodedCommand);
                return result;
            }
            catch (Exception ex)
            {
                logger.Trace(ex);
                logger.Info("Exception: " + ex.Message);
                throw ex;
            }

        }

        /// <summary>
        /// Send 21 Command to POS
        /// </summary>
        public BaseResponse GetSystemIdResult(GetSystemIdResultRequest request)
        {
            logger.Trace("Calling method: " + System.Reflection.MethodBase.GetCurrentMethod().Name);

            // Returned as BaseResponse without a cast, so any decoded response type is accepted.
            var response = GetResponseFromPOS(request, "21");
            return response;
        }

        /// <summary>
        /// Send 22 Command to POS
        /// </summary>
        public InfoResponse Info(InfoRequest request)
        {
            logger.Trace("Calling method: " + System.Reflection.MethodBase.GetCurrentMethod().Name);
            var response = (InfoResponse)GetResponseFromPOS(null, "22");
            return response;
        }

        /// <summary>
        /// Send 23 Command to POS
        /// </summary>
        /// <returns>true or false</returns>
        public bool Maintenance()
        {
            logger.Trace("Calling method: " + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                // Uses the same send-only flow as Login, with code 23.
                var encodedCommand = _parser.EncodeRequest(null, "23");

                var result = _commService.Send(encodedCommand);
                return result;
            }
            catch (Exception ex)
            {
                logger.Trace(ex);
                logger.Info("Exception: " + ex.Message);
                throw ex;
            }

        }

        /// <summary>
        /// Send 29 Command to POS
        /// </summary>
        public PrintReceiptResponse PrintReceipt(PrintReceiptRequest request)
        {
            logger.Trace("Calling method: " + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Unlike PrintTicketCopy, this forwards the request to the encoder.
            var response = (PrintReceiptResponse)GetResponseFromPOS(request, "29");
            return response;
        }

        /// <summary>
        /// Send 30 Command to POS
        /// </summary>
        public PrintTicketCopyResponse PrintTicketCopy(PrintTicketCopyRequest request)
        {
            logger.Trace("Calling method: " + System.Reflection.MethodBase.GetCurrentMethod().Name);

            var response = (PrintTicketCopyResponse)GetResponseFromPOS(null, "30");
            return response;
        }

        /// <summary>
        /// Send custom Command to POS
        /// </summary>
        public string SendGenericCommand(string command)
        {
            logger.Trace("Calling method: " + System.Reflection.MethodBase.GetCurrentMethod().Name);

            try
            {
                try
                {
                    // The command text goes out unchanged and the reply is not decoded, so a "50"
                    // reply is returned to the caller rather than waited on, and no
                    // DelayOnSendingAck pause precedes the ACK or NAK.
                    var response = _commService.SendAndReceive(command);

                    _commService.SendACK(true);
                    return response;

                }
                catch (TimeoutException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    // Any non-timeout exception, including one thrown by SendACK above, triggers
                    // NAK(true).
                    _commService.SendNAK(true);
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                logger.Trace(ex);
                logger.Info("Exception: " + ex.Message);
                throw ex;
            }

        }
    }
}
