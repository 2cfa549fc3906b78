/*
 * Builds the XML body of an ePosta GetB2GOutgoingInvoiceStatus request, and reads the
 * acknowledgement and invoice status from the reply into a response object. The constructor stores
 * the request, response and log. GenerateRequest reads only the request, and LoadFromResponse
 * fills the response object the caller passed in. The acknowledgement is stored first, so if the
 * status part fails to parse, the caller still has MessageAck while B2GOutgoingInvoiceStatus stays
 * as it was.
 */
using eRacunSender.ERacunWebServiceProxys.eRacunePostaWebSvcProxy;
using eRacunSender.ERacunSenderHelpers.ERacunSenderUtils;
using eRacunSender.LogService;
using System;
using System.Security;
using System.Text;
using System.Xml;

namespace eRacunSender.Models.ePostaModels
{
    public class EPostaGetOutgoingInvoiceStatusMsgFixed : IeRacunSenderePostaMessage
    {
        GetB2GOutgoingInvoiceStatusMsg request;
        GetB2GOutgoingInvoiceStatusAckMsg response;
        IERacunSenderLog log;

        /// <summary>
        /// All three objects are kept by reference; the log must be non-null for LoadFromResponse's
        /// error path.
        /// </summary>
        public EPostaGetOutgoingInvoiceStatusMsgFixed(GetB2GOutgoingInvoiceStatusMsg request, GetB2GOutgoingInvoiceStatusAckMsg response, IERacunSenderLog log)
        {
            this.request = request;
            this.response = response;
            this.log = log;
        }

        /// <summary>
        /// The values given by the caller are escaped as XML text. The trailing spaces on each line
        /// are whitespace between elements.
        /// </summary>
        public string GenerateRequest()
        {
            StringBuilder sb = new StringBuilder();
            // Unprefixed elements such as HeaderSupplier fall in the components namespace, and ns2
            // marks the elements of this status message.
            sb.AppendLine("\t\t<ns2:GetB2GOutgoingInvoiceStatusMsg xmlns=\"http://fina.hr/eracun/boxwebservicecomponents\" xmlns:ns2=\"http://fina.hr/ebox/ws/GetB2GOutgoingInvoiceStatus/v0.1\">");
            sb.AppendLine("\t\t\t<HeaderSupplier>                                                                                                                                             ");
            sb.AppendLine("\t\t\t\t<MessageID>" + request.HeaderSupplier.MessageID + "</MessageID>                                                                                              ");
            sb.AppendLine("\t\t\t\t<SupplierID>" + SecurityElement.Escape(request.HeaderSupplier.SupplierID) + "</SupplierID>                                                                                                                             ");
            sb.AppendLine("\t\t\t\t<MessageType>" + request.HeaderSupplier.MessageType + "</MessageType>                                                                                                                            ");
            sb.AppendLine("\t\t\t</HeaderSupplier>                                                                                                                                            ");
            sb.AppendLine("\t\t\t<ns2:Data>                                                                                                                                                   ");
            sb.AppendLine("\t\t\t\t<ns2:B2GOutgoingInvoiceStatus>                                                                                                                           ");
            sb.AppendLine("\t\t\t\t\t<ns2:SupplierInvoiceID>" + SecurityElement.Escape(request.Data.B2GOutgoingInvoiceStatus.SupplierInvoiceID) + "</ns2:SupplierInvoiceID>                                                                                    ");
            sb.AppendLine("\t\t\t\t\t<ns2:InvoiceYear>" + SecurityElement.Escape(request.Data.B2GOutgoingInvoiceStatus.InvoiceYear) + "</ns2:InvoiceYear>                                                                                                              ");
            sb.AppendLine("\t\t\t\t</ns2:B2GOutgoingInvoiceStatus>                                                                                                                          ");
            sb.AppendLine("\t\t\t</ns2:Data>                                                                                                                                                  ");
            sb.AppendLine("\t\t</ns2:GetB2GOutgoingInvoiceStatusMsg>                                                                                                                            ");

            return sb.ToString();
        }

        /// <summary>
        /// Acknowledgement fields are found by unprefixed tag name anywhere in the reply, taking
        /// the first match; the status fields use namespace-aware XPath.
        /// </summary>
        public void LoadFromResponse(XmlDocument responseBody)
        {
            MessageAckType MessageAck = new MessageAckType();
            try
            {
                MessageAck.AckStatus = responseBody.GetElementsByTagName("AckStatus")[0].InnerText;
                // The code must parse as a short; an empty or out-of-range value throws, and the
                // catch logs it before anything is stored.
                MessageAck.AckStatusCode = Convert.ToInt16(responseBody.GetElementsByTagName("AckStatusCode")[0].InnerText);
                MessageAck.AckStatusText = responseBody.GetElementsByTagName("AckStatusText")[0].InnerText;


                response.MessageAck = MessageAck;

                // The prefixes registered here apply only to these XPath queries. They need to map
                // to the same namespace URIs as the reply, whatever prefixes the reply itself
                // uses.
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(responseBody.NameTable);
                nsmgr.AddNamespace("ns7", "http://fina.hr/ebox/ws/GetB2GOutgoingInvoiceStatus/v0.1");
                nsmgr.AddNamespace("ns2", "http://fina.hr/ebox/ws/GetInvoiceList/v0.1");
                nsmgr.AddNamespace("ns1", "http://fina.hr/eracun/boxwebservicecomponents");

                GetB2GOutgoingInvoiceStatusAckMsgB2GOutgoingInvoiceStatus B2GOutgoingInvoiceStatusAck = new GetB2GOutgoingInvoiceStatusAckMsgB2GOutgoingInvoiceStatus();
                // Only one DocumentStatus is read: SelectSingleNode returns the first matching
                // node, so any further statuses in the reply are not copied.
                DocumentStatusType[] documentStatus = new DocumentStatusType[1];
                documentStatus[0] = new DocumentStatusType();
                // The leading // searches the whole document for B2GOutgoingInvoiceStatus in the
                // ns7 namespace. DocumentStatus and its children are looked up in the components
                // namespace, mapped to ns1.
                documentStatus[0].StatusCode = ERacunSenderXMLUtils.ReadValue(responseBody.SelectSingleNode("//ns7:B2GOutgoingInvoiceStatus/ns1:DocumentStatus/ns1:StatusCode", nsmgr));
                documentStatus[0].StatusText = ERacunSenderXMLUtils.ReadValue(responseBody.SelectSingleNode("//ns7:B2GOutgoingInvoiceStatus/ns1:DocumentStatus/ns1:StatusText", nsmgr));
                documentStatus[0].Note = ERacunSenderXMLUtils.ReadValue(responseBody.SelectSingleNode("//ns7:B2GOutgoingInvoiceStatus/ns1:DocumentStatus/ns1:Note", nsmgr));

                B2GOutgoingInvoiceStatusAck.InvoiceID = ERacunSenderXMLUtils.ReadValue(responseBody.SelectSingleNode("//ns7:B2GOutgoingInvoiceStatus/ns7:InvoiceID", nsmgr));
                B2GOutgoingInvoiceStatusAck.SupplierID = ERacunSenderXMLUtils.ReadValue(responseBody.SelectSingleNode("//ns7:B2GOutgoingInvoiceStatus/ns7:SupplierID", nsmgr));
                B2GOutgoingInvoiceStatusAck.SupplierInvoiceID = ERacunSenderXMLUtils.ReadValue(responseBody.SelectSingleNode("//ns7:B2GOutgoingInvoiceStatus/ns7:SupplierInvoiceID", nsmgr));
                // DateTime.Parse accepts an ISO 8601 value such as 2015-01-31T10:15:00. A value it
                // cannot parse throws and is logged by the catch, which leaves
                // B2GOutgoingInvoiceStatus unset while MessageAck is already stored.
                B2GOutgoingInvoiceStatusAck.InvoiceTimestamp = DateTime.Parse(ERacunSenderXMLUtils.ReadValue(responseBody.SelectSingleNode("//ns7:B2GOutgoingInvoiceStatus/ns7:InvoiceTimestamp", nsmgr)));
                B2GOutgoingInvoiceStatusAck.DocumentStatus = documentStatus;

                // Assigned last, so the response only gets a status object once every field above
                // has been read.
                response.B2GOutgoingInvoiceStatus = B2GOutgoingInvoiceStatusAck;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged and the method returns normally, so a
                // failure shows up to callers only as unset response fields.
                log.LogErrorMessage(ex.Message);
            }


        } 
    }
}
