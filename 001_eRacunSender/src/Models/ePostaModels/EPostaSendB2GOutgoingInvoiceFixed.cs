/*
 * Builds the XML body of an ePosta SendB2GOutgoingInvoice request, carrying the invoice as Base64,
 * and reads the acknowledgement from the reply into a response object. GenerateRequest only reads
 * the request given to the constructor, and LoadFromResponse writes MessageAck into the response
 * object the caller supplied. Unlike the other two ePosta message classes here, it has no log and
 * no try/catch, so a malformed reply throws to the caller.
 */
using eRacunSender.ERacunWebServiceProxys.eRacunePostaWebSvcProxy;
using System;
using System.Security;
using System.Text;
using System.Xml;

namespace eRacunSender.Models.ePostaModels
{
    public class EPostaSendB2GOutgoingInvoiceFixed : IeRacunSenderePostaMessage
    {
        SendB2GOutgoingInvoiceMsg request;
        SendB2GOutgoingInvoiceAckMsg response;


        /// <summary>
        /// A missing AckStatus, AckStatusCode or AckStatusText element, or a code that does not
        /// parse as a short, throws here, and response.MessageAck stays as it was.
        /// </summary>
        public void LoadFromResponse(XmlDocument responseBody)
        {
            MessageAckType MessageAck = new MessageAckType();
            MessageAck.AckStatus = responseBody.GetElementsByTagName("AckStatus")[0].InnerText;
            MessageAck.AckStatusCode = Convert.ToInt16(responseBody.GetElementsByTagName("AckStatusCode")[0].InnerText);
            MessageAck.AckStatusText = responseBody.GetElementsByTagName("AckStatusText")[0].InnerText;
            // MessageAck is set only after all three values have been read, so it is never partly
            // filled.
            response.MessageAck = MessageAck;
        }

        public EPostaSendB2GOutgoingInvoiceFixed(SendB2GOutgoingInvoiceMsg request, SendB2GOutgoingInvoiceAckMsg response)
        {
            this.request = request;
            this.response = response;
        }

        public string GenerateRequest()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("\t\t<ns2:SendB2GOutgoingInvoiceMsg xmlns=\"http://fina.hr/eracun/boxwebservicecomponents\" xmlns:ns2=\"http://fina.hr/ebox/ws/SendB2GOutgoingInvoice/v0.1\">  ");
            sb.AppendLine("\t\t\t<HeaderSupplier>\t\t                                                                                                                              ");
            sb.AppendLine("\t\t\t\t<MessageID>" + request.HeaderSupplier.MessageID + "</MessageID>");
            // SupplierID, SupplierInvoiceID, BuyerID and AdditionalBuyerID pass through
            // SecurityElement.Escape, so "A&B" is written as "A&amp;B".
            sb.AppendLine("\t\t\t\t<SupplierID>" + SecurityElement.Escape(request.HeaderSupplier.SupplierID) + "</SupplierID>");
            sb.AppendLine("\t\t\t\t<MessageType>" + request.HeaderSupplier.MessageType + "</MessageType>");
            sb.AppendLine("\t\t\t</HeaderSupplier>");
            sb.AppendLine("\t\t\t<ns2:Data>");
            sb.AppendLine("\t\t\t\t<ns2:B2GOutgoingInvoiceEnvelope>");
            sb.AppendLine("\t\t\t\t\t<ns2:XMLStandard>" + request.Data.B2GOutgoingInvoiceEnvelope.XMLStandard + "</ns2:XMLStandard>");
            sb.AppendLine("\t\t\t\t\t<ns2:SpecificationIdentifier>" + request.Data.B2GOutgoingInvoiceEnvelope.SpecificationIdentifier + "</ns2:SpecificationIdentifier>");
            sb.AppendLine("\t\t\t\t\t<ns2:SupplierInvoiceID>" + SecurityElement.Escape(request.Data.B2GOutgoingInvoiceEnvelope.SupplierInvoiceID) + "</ns2:SupplierInvoiceID>");
            sb.AppendLine("\t\t\t\t\t<ns2:BuyerID>" + SecurityElement.Escape(request.Data.B2GOutgoingInvoiceEnvelope.BuyerID) + "</ns2:BuyerID>");
            // AdditionalBuyerID is written only when it is non-empty, so an empty value leaves the
            // element out rather than sending it blank.
            if (!string.IsNullOrEmpty(request.Data.B2GOutgoingInvoiceEnvelope.AdditionalBuyerID))
            {
                sb.AppendLine("\t\t\t\t<ns2:AdditionalBuyerID>" + SecurityElement.Escape(request.Data.B2GOutgoingInvoiceEnvelope.AdditionalBuyerID) + "</ns2:AdditionalBuyerID>");
            }
            // The invoice bytes are sent Base64-encoded, so the three ASCII bytes of "abc" become
            // "YWJj". A null envelope makes Convert.ToBase64String throw ArgumentNullException.
            sb.AppendLine("\t\t\t\t\t<ns2:InvoiceEnvelope>" + Convert.ToBase64String(request.Data.B2GOutgoingInvoiceEnvelope.InvoiceEnvelope) + "</ns2:InvoiceEnvelope>");
            sb.AppendLine("\t\t\t\t</ns2:B2GOutgoingInvoiceEnvelope>");
            sb.AppendLine("\t\t\t</ns2:Data>");
            sb.AppendLine("\t\t</ns2:SendB2GOutgoingInvoiceMsg>");
            return sb.ToString();
        }
    }
}
