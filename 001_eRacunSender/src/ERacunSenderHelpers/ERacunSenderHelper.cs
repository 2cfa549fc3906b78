using System;
using System.IO;

using eRacunSender.LogService;
using eRacunSender.Models;

namespace eRacunSender.ERacunSenderHelpers
{
    /// <summary>
    /// Base helper for one e-invoicing service. Subclasses override the calls their service
    /// supports; the others keep these defaults, which only return InvalidAppCall.
    /// </summary>
    public class ERacunSenderHelper
    {
        #region Internal feature implementation

        protected readonly IERacunSenderLog log;

        /// <summary>
        /// Set by SendInvoice and read by WriteSendInvoiceResponse, so SendInvoice must run before
        /// the response is written.
        /// </summary>
        private string sendInvoiceResultFile;

        /// <summary>
        /// Writing response identifier from SendInvoice call.
        /// </summary>
        /// <param name="responseIdentifier">Response value received from SendInvoice call.</param>
        protected void WriteSendInvoiceResponse(string responseIdentifier)
        {
            log.LogInfoMessage("Invoice sent! Identificator obtained: " + responseIdentifier);

            if (!File.Exists(sendInvoiceResultFile))
            {
                File.Delete(sendInvoiceResultFile);
            }

            // StreamWriter truncates an existing file, so the result file holds only the latest
            // identifier.
            using (var tw = new StreamWriter(sendInvoiceResultFile))
            {
                tw.Write(responseIdentifier);
            }
        }


        #endregion

        public ERacunSenderHelper(IERacunSenderLog log)
        {
            this.log = log;
        }

        /// <summary>
        /// MyRacun SendInvoice call.
        /// </summary>
        /// <param name="paramList">Parameter list for SendInvoice service.</param>
        /// <returns>Exit code for command execution.</returns>
        public virtual int SendInvoice(ERacunSenderParamList paramList)
        {
            log.LogInfoMessage("Sending file: \"" + paramList.FileName + "\"...");

            // A missing file throws instead of returning an exit code, so the caller has to catch
            // it.
            if (!File.Exists(paramList.FileName))
            {
                log.LogErrorMessage("ERROR: file \"" + paramList.FileName + "\" does not exists!");
                throw new Exception("ERROR: file \"" + paramList.FileName + "\" does not exists!");
            }

            // Example: "C:\in\inv.xml" gives "C:\in\inv.xml.result", and "inv.xml" gives "inv.xml.result".
            sendInvoiceResultFile = Path.Combine(Path.GetDirectoryName(paramList.FileName), Path.GetFileName(paramList.FileName) + ".result");

            // Success here means only that the input file exists and the result path is set.
            // Subclasses do the actual sending.
            return (int)ERacunExitCode.Success;
        }


        /// <summary>
        /// MyRacun ResendInvoice call.
        /// </summary>
        /// <param name="paramList">Parameter list for ResendInvoice service.</param>
        /// <returns>Exit code for command execution.</returns>
        public virtual int ResendInvoice(ERacunSenderParamList paramList)
        {
            return (int)ERacunExitCode.InvalidAppCall;
        }


        /// <summary>
        /// MyRacun GetInvoiceStatus call.
        /// </summary>
        /// <param name="paramList">Parameter list for GetInvoiceService service.</param>
        /// <returns>Exit code for command execution.</returns>
        public virtual int GetInvoiceStatus(ERacunSenderParamList paramList)
        {
            return (int)ERacunExitCode.InvalidAppCall;
        }


        /// <summary>
        /// MyRacun ReceiveInvoices call.
        /// </summary>
        /// <param name="paramList">Parameter list for ReceiveInvoices service.</param>
        /// <returns>Exit code for command execution.</returns>
        public virtual int ReceiveInvoices(ERacunSenderParamList paramList)
        {
            return (int)ERacunExitCode.InvalidAppCall;
        }


    }
}
