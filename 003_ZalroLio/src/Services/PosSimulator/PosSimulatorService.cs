/*
 * Simulates a payment terminal in process. SendAndReceive checks the incoming message's MAC,
 * parses its leading fields into a RequestInfo and asks SimulatorAuxService for a canned,
 * MAC-signed reply; a failure after parsing becomes an error reply. The parsed request and the
 * hold counter live on the instance, so Receive, which replays GetResponse on the stored request,
 * needs an earlier SendAndReceive.
 */
using System.Linq;

namespace ZalroLio.Services.PosSimulator
{
    public class PosSimulatorService : ICommunicationService
    {
        /// <summary>
        /// Hold replies already given in the current hold sequence. It is passed by ref to
        /// GetResponse, which raises it and resets it to zero, so the count persists across calls
        /// on this instance.
        /// </summary>
        private int _holdResponsesSent;
        private string _macKey;
        private SimulatorAuxService _auxService;
        private RequestInfo _requestInfo;
        private char SEPARATOR = (char)0x1C;

        public PosSimulatorService(string macKey)
        {
            _holdResponsesSent = 0;
            _macKey = macKey;
            _auxService = new SimulatorAuxService();
        }

        public string Receive()
        {
            string response = string.Empty;

            try
            {
                response = _auxService.GetResponse(_requestInfo, ref _holdResponsesSent, _macKey, SEPARATOR);
            }
            catch(System.Exception ex)
            {
                response = _auxService.GetErrorMessage(_requestInfo, ex.Message, SEPARATOR, _macKey);
            }
           
            return response;
        }

        public bool Send(string message)
        {
            bool sent = false;

            return sent;
        }

        public void SendACK(bool close = true)
        {
        }

        public string SendAndReceive(string message)
        {
            string response = string.Empty;
            // The MAC check and the RequestInfo parse sit outside the try, so an invalid MAC or a
            // malformed message throws to the caller instead of producing an error reply.
            bool valid = _auxService.CompareMac(_macKey, message, SEPARATOR);

            if(!valid)
            {
                throw new System.Exception("Invalid MAC");
            }

            RequestInfo requestInfo = new RequestInfo(message, SEPARATOR);
            _requestInfo = requestInfo;

            try
            {
                // Only transaction types "00" and "08" are answered; any other value becomes an
                // error reply carrying this exception's text.
                bool supportedTransaction = new string[] { "00", "08" }.Contains(requestInfo.TransactionType);

                if (!supportedTransaction)
                {
                    throw new System.Exception("Not a Purchase transaction");
                }
                else
                {
                    response = _auxService.GetResponse(_requestInfo, ref _holdResponsesSent, _macKey, SEPARATOR);
                }
            }
            catch (System.Exception ex)
            {
                response = _auxService.GetErrorMessage(_requestInfo, ex.Message, SEPARATOR, _macKey);
            }
            return response;
        }

        public void SendNAK(bool close = true) { }
    }

    public class RequestInfo
    {
        private char SEPARATOR;
        public string SystemId { get; set; }
        public string TransactionType { get; set; }
        public string Amount { get; set; }
        /// <summary>
        /// Last three characters of the part of Amount before the first 'V', or all of it when
        /// shorter; "1011" gives "011". Fewer than three characters make GetResponse throw.
        /// </summary>
        public string KeyDigits
        {
            get
            {
                string[] arr = Amount.Split('V');

                string lastDigits = arr[0].Length <= 3 ? arr[0] : arr[0].Substring(arr[0].Length - 3, 3);

                return lastDigits;
            }
        }

        public RequestInfo(char separator)
        {
            SEPARATOR = separator;
        }

        public RequestInfo(string message, char separator)
        {
            SEPARATOR = separator;
            GetDataFromMessage(message);

        }

        /// <summary>
        /// Takes the first three separator-delimited fields, so
        /// "A&lt;sep&gt;00&lt;sep&gt;1011&lt;sep&gt;rest" gives SystemId "A", TransactionType "00"
        /// and Amount "1011"; with fewer than three separators Substring throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void GetDataFromMessage(string message)
        {
            SystemId = message.Substring(0, message.IndexOf(SEPARATOR));
            message = message.Substring(message.IndexOf(SEPARATOR)+ 1);
            TransactionType = message.Substring(0, message.IndexOf(SEPARATOR));
            message = message.Substring(message.IndexOf(SEPARATOR) + 1);
            Amount = message.Substring(0, message.IndexOf(SEPARATOR));
            message = message.Substring(message.IndexOf(SEPARATOR) + 1);
        }

    }
}
