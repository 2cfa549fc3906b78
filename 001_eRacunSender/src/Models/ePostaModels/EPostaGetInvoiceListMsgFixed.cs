/*
 * Builds the XML body of an ePosta GetInvoiceList request by string concatenation, and copies the
 * acknowledgement and paging data from a reply into a response object. The request and response
 * objects come in through the constructor. GenerateRequest only reads the request, and
 * LoadFromResponse writes into the response the caller supplied, so the caller sees the results
 * through its own reference. Parse failures are logged and swallowed, which can leave the response
 * partly filled.
 */
using eRacunSender.ERacunWebServiceProxys.eRacunePostaWebSvcProxy;
using eRacunSender.LogService;
using System;
using System.Security;
using System.Text;
using System.Xml;

namespace eRacunSender.Models.ePostaModels
{
    public class EPostaGetInvoiceListMsgFixed : IeRacunSenderePostaMessage
    {
        GetInvoiceListMsg request;
        GetInvoiceListAckMsg response;
        IERacunSenderLog log;

        /// <summary>
        /// Every lookup takes the first element with that tag anywhere in the reply.
        /// GetElementsByTagName matches the qualified name, so it finds &lt;AckStatus&gt; but not
        /// an element written as &lt;ns1:AckStatus&gt;.
        /// </summary>
        public void LoadFromResponse(XmlDocument responseBody)
        {
            MessageAckType MessageAck = new MessageAckType();
            try
            {
                // A missing element makes [0] return null, and .InnerText then throws. The catch
                // logs the message and leaves the remaining fields untouched.
                MessageAck.AckStatus = responseBody.GetElementsByTagName("AckStatus")[0].InnerText;
                // AckStatusCode must fit a short: "200" parses to 200, while "" or a value above
                // 32767 throws and is logged by the catch.
                MessageAck.AckStatusCode = Convert.ToInt16(responseBody.GetElementsByTagName("AckStatusCode")[0].InnerText);
                MessageAck.AckStatusText = responseBody.GetElementsByTagName("AckStatusText")[0].InnerText;
                // The ack is kept even when the paging part is missing, as in an error reply.
                response.MessageAck = MessageAck;

                PagingType Paging = new PagingType();
                // Paging values stay strings, copied as they appear in the reply.
                Paging.PageStart = responseBody.GetElementsByTagName("PageStart")[0].InnerText;
                Paging.PageCount = responseBody.GetElementsByTagName("PageCount")[0].InnerText;
                Paging.TotalRowCount = responseBody.GetElementsByTagName("TotalRowCount")[0].InnerText;



                // InvoiceList is only assigned after every paging element has been read. If any
                // lookup fails, the catch leaves it unset on the response.
                GetInvoiceListAckMsgInvoiceList InvoiceList = new GetInvoiceListAckMsgInvoiceList();
                InvoiceList.Paging = Paging;
                response.InvoiceList = InvoiceList;
            }
            catch (Exception ex)
            {
                log.LogErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The log must be non-null, because LoadFromResponse reports every failure through it.
        /// </summary>
        public EPostaGetInvoiceListMsgFixed(GetInvoiceListMsg request, GetInvoiceListAckMsg response, IERacunSenderLog log)
        {
            this.request = request;
            this.response = response;
            this.log = log;
        }

        public string GenerateRequest()
        {
            // Only the first filter item is used, and it must be a DateRangeType. Any other type
            // makes the cast throw InvalidCastException, which GenerateRequest does not catch.
            DateRangeType range = (DateRangeType)request.Data.InvoiceList.Filter.Items[0];

            StringBuilder sb = new StringBuilder();
            // The default namespace is the shared components namespace, so the unprefixed
            // HeaderBuyer, Paging and Filter elements belong to it, while ns2 marks the
            // GetInvoiceList elements.
            sb.AppendLine("\t\t<ns2:GetInvoiceListMsg xmlns=\"http://fina.hr/eracun/boxwebservicecomponents\" xmlns:ns2=\"http://fina.hr/ebox/ws/GetInvoiceList/v0.1\"> \t");
            sb.AppendLine("\t\t\t<HeaderBuyer>                                                                                                                        \t");
            sb.AppendLine("\t\t\t\t<MessageID>" + request.HeaderBuyer.MessageID + "</MessageID>                                                             \t");
            // SecurityElement.Escape replaces &, <, >, quotes and apostrophes with entities, so
            // "A&B" becomes "A&amp;B". The other values are written as their ToString output.
            sb.AppendLine("\t\t\t\t<BuyerID>" + SecurityElement.Escape(request.HeaderBuyer.BuyerID) + "</BuyerID>                                                                   \t");
            sb.AppendLine("\t\t\t\t<MessageType>" + request.HeaderBuyer.MessageType + "</MessageType>                                                      \t");
            sb.AppendLine("\t\t\t</HeaderBuyer>                                                                                                                       \t");
            sb.AppendLine("\t\t\t<ns2:Data>                                                                                                                           \t");
            sb.AppendLine("\t\t\t\t<ns2:InvoiceList>                                                                                                                \t");
            sb.AppendLine("\t\t\t\t\t<Paging>                                                                                                                     \t");
            sb.AppendLine("\t\t\t\t\t\t<PageStart>" + request.Data.InvoiceList.Paging.PageStart + "</PageStart>                                        \t");
            sb.AppendLine("\t\t\t\t\t\t<PageCount>" + request.Data.InvoiceList.Paging.PageCount + "</PageCount>                                        \t");
            sb.AppendLine("\t\t\t\t\t</Paging>                                                                                                                    \t");
            sb.AppendLine("\t\t\t\t\t<Filter>                                                                                                                     \t");
            sb.AppendLine("\t\t\t\t\t\t<DateRange>                                                                                                              \t");
            // The "o" round-trip format keeps fractional seconds and, where known, the time-zone
            // offset.
            sb.AppendLine("\t\t\t\t\t\t\t<From>" + range.From.ToString("o") + "</From>                                                                           \t");
            sb.AppendLine("\t\t\t\t\t\t\t<To>" + range.To.ToString("o") + "</To>                                                                               \t    ");
            sb.AppendLine("\t\t\t\t\t\t</DateRange>                                                                                                             \t");
            // xs:boolean is lower case: "true" or "false".
            sb.AppendLine("\t\t\t\t\t\t<AlreadyFetched>" + request.Data.InvoiceList.Filter.AlreadyFetched.ToString().ToLower() + "</AlreadyFetched>               \t");
            sb.AppendLine("\t\t\t\t\t\t<DocumentTypeCode>" + request.Data.InvoiceList.Filter.DocumentTypeCode + "</DocumentTypeCode>                    \t");
            sb.AppendLine("\t\t\t\t\t</Filter>                                                                                                                    \t");
            sb.AppendLine("\t\t\t\t</ns2:InvoiceList>                                                                                                               \t");
            sb.AppendLine("\t\t\t</ns2:Data>                                                                                                                          \t");
            sb.AppendLine("\t\t</ns2:GetInvoiceListMsg>                                                                                                                 \t");

            // The result is only the message element, indented with tabs and padded with spaces;
            // no XML declaration is added.
            return sb.ToString();
        }
    }
}
