/*
 * Builds requests for a SOAP e-invoice service, sends them through a WCF client, and turns each
 * reply into an int exit code and, where applicable, a local file. Three kinds of call are made:
 * send a UBL invoice (optionally signed with XML-DSig), query one invoice's status, and request an
 * invoice list. Each call follows the same path. A typed request and an empty ack object are
 * wrapped in an IeRacunSenderePostaMessage object, and CreateClient builds a client from
 * certificate parameters. EPostaMessageBehavior is attached before the call; its inspector
 * replaces the outgoing body with the wrapper's generated text and hands the reply XML back to the
 * wrapper. The calling method then reads the ack object it gave to the wrapper, since nothing else
 * in these methods assigns it.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Security;
using System.Text;
using System.Xml;
using System;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security;
using eRacunSender.ERacunSenderHelpers.ERacunSenderUtils;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using eRacunSender.ERacunWebServiceProxys.eRacunePostaWebSvcProxy;
using eRacunSender.Models;
using eRacunSender.Models.ePostaModels;

namespace eRacunSender.ERacunSenderHelpers
{
    /// <summary>
    /// Service-specific helper; every public override takes an ERacunSenderParamList and returns an
    /// ERacunExitCode value cast to int.
    /// </summary>
    public class ERacunSenderEPostaHelper : ERacunSenderHelper
    {
        /// <summary>
        /// Runs each top-level file of inFolder through SendInvoiceToEPosta in file-only mode, with
        /// no signature properties and no signature element, so each file yields an _ePostaUBL.xml
        /// copy in the Output folder and no service call is made. Subfolders are not searched, and
        /// the per-file return codes are not collected.
        /// </summary>
        private void BulkUBLConversion(string inFolder, string supplierId, CertificateParams clientCertificateParam, CertificateParams serverCertificateParam)
        {
            DirectoryInfo source = new DirectoryInfo(inFolder);

            FileInfo[] files = source.GetFiles("*.*", SearchOption.TopDirectoryOnly);

            foreach (FileInfo file in files)
            {
                // The URL argument is not used on this path, because SendInvoiceToEPosta returns
                // before it creates a client when justGenerateFile is true.
                this.SendInvoiceToEPosta("null", file.FullName, supplierId, true, false, false, clientCertificateParam, serverCertificateParam);
            }
        }

        /// <summary>
        /// The log goes to the base class; the methods below use it as the inherited log member.
        /// </summary>
        public ERacunSenderEPostaHelper(LogService.IERacunSenderLog log) : base(log)
        {
        }

        #region GetInvoiceStatus
        /// <summary>
        /// Asks the service for the status of one outgoing invoice, identified by year and supplier
        /// invoice ID. On an ACCEPTED ack it writes a one-entry ArrayOfMerRacunStatus XML file to
        /// outputFile. Exceptions from client creation, the call or the file write are logged and
        /// returned as UnknownError rather than thrown.
        /// </summary>
        private int GetInvoiceStatusePosta(string url,
            string supplierId, string year, string supplierInvoiceId, string outputFile, CertificateParams clientCertificateParam, CertificateParams serverCertificateParam)
        {
            try
            {
                GetB2GOutgoingInvoiceStatusMsg statusRequest = new GetB2GOutgoingInvoiceStatusMsg();
                HeaderSupplierType suppliertype = new HeaderSupplierType();
                // Message IDs are "RF" plus the 17-digit local timestamp from TimestampAsString.
                suppliertype.MessageID = "RF" + TimestampAsString();
                suppliertype.MessageType = "47";
                suppliertype.SupplierID = supplierId;
                statusRequest.HeaderSupplier = suppliertype;

                GetB2GOutgoingInvoiceStatusMsgData statusData = new GetB2GOutgoingInvoiceStatusMsgData();
                GetB2GOutgoingInvoiceStatusMsgDataB2GOutgoingInvoiceStatus invoiceStatus = new GetB2GOutgoingInvoiceStatusMsgDataB2GOutgoingInvoiceStatus();
                invoiceStatus.InvoiceYear = year;
                invoiceStatus.SupplierInvoiceID = supplierInvoiceId;
                statusData.B2GOutgoingInvoiceStatus = invoiceStatus;
                statusRequest.Data = statusData;
                var client = CreateClient(url, clientCertificateParam, serverCertificateParam);
                GetB2GOutgoingInvoiceStatusAckMsg res = new GetB2GOutgoingInvoiceStatusAckMsg();
                // The request and the still-empty res go into the wrapper. After
                // client.getB2GOutgoingInvoiceStatus returns, res is read as though filled from
                // the reply; no other line here assigns its fields.
                EPostaGetOutgoingInvoiceStatusMsgFixed ackGetInvoiceStatus = new EPostaGetOutgoingInvoiceStatusMsgFixed(statusRequest, res, log);
                // The behavior has to be added before the first call on this client, because WCF
                // applies endpoint behaviors when the channel opens.
                client.Endpoint.Behaviors.Add(new EPostaMessageBehavior(log, ackGetInvoiceStatus));
                client.getB2GOutgoingInvoiceStatus(statusRequest);

                // Only the first DocumentStatus entry is logged and mapped. An empty or missing
                // status array makes the indexing below throw, which the catch turns into
                // UnknownError.
                if (res.MessageAck.AckStatus == "ACCEPTED")
                {
                    log.LogDebugMessage("getB2GOutgoingInvoiceStatus called successfully!");
                    log.LogInfoMessage($"Status code: {res.B2GOutgoingInvoiceStatus.DocumentStatus[0].StatusCode}");
                    log.LogInfoMessage($"Status code: {res.B2GOutgoingInvoiceStatus.DocumentStatus[0].StatusText}");
                    log.LogInfoMessage($"Status note: {res.B2GOutgoingInvoiceStatus.DocumentStatus[0].Note}");
                    // The XML is assembled as text. ID, InterniBroj and SupplierID pass through
                    // SecurityElement.Escape, so characters such as & and < become entities;
                    // Status is a mapped code, and the timestamps are inserted without escaping.
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                    sb.AppendLine("<ArrayOfMerRacunStatus xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">");
                    sb.AppendLine("  <merRacunStatus>");
                    sb.AppendLine($"    <ID>{SecurityElement.Escape(res.B2GOutgoingInvoiceStatus.InvoiceID)}</ID>");
                    sb.AppendLine($"    <InterniBroj>{SecurityElement.Escape(res.B2GOutgoingInvoiceStatus.SupplierInvoiceID)}</InterniBroj>");
                    sb.AppendLine($"    <SupplierName>N/A</SupplierName>");
                    sb.AppendLine($"    <SupplierID>{SecurityElement.Escape(res.B2GOutgoingInvoiceStatus.SupplierID)}</SupplierID>");
                    sb.AppendLine($"    <Status>{MapStatusResponse(res.B2GOutgoingInvoiceStatus.DocumentStatus[0].StatusCode)}</Status>");
                    sb.AppendLine($"    <Type>1</Type>");
                    sb.AppendLine($"    <ParentDocumentID>N/A</ParentDocumentID>");
                    // IssueDate and UpdateDate both come from InvoiceTimestamp, so the two
                    // elements always hold the same value.
                    sb.AppendLine($"    <IssueDate>{res.B2GOutgoingInvoiceStatus.InvoiceTimestamp}</IssueDate>");
                    sb.AppendLine($"    <UpdateDate>{res.B2GOutgoingInvoiceStatus.InvoiceTimestamp}</UpdateDate>");
                    sb.AppendLine($"    <Imported>false</Imported>");
                    sb.AppendLine($"  </merRacunStatus>");
                    sb.AppendLine($"</ArrayOfMerRacunStatus>");
                    // WriteAllText replaces any existing outputFile and writes UTF-8 without a
                    // byte order mark, matching the encoding in the declaration line.
                    File.WriteAllText(outputFile, sb.ToString());
                    return (int)ERacunExitCode.Success;
                }
                else
                {
                    log.LogErrorMessage($"GetInvoiceList returned AckStatus: {res.MessageAck.AckStatus} AckStatusCode={res.MessageAck.AckStatusCode}");
                    return (int)ERacunExitCode.UnknownError;
                }
            }
            catch (Exception ex)
            {
                log.LogErrorMessage("Failed to call ePosta.getInvoiceList()");
                log.ProcessException(ex);
                return (int)ERacunExitCode.UnknownError;
            }
        }

        /// <summary>
        /// Upper-cases the service status text and maps it to the numeric string written into the
        /// status file. For example, "approved" gives "20". RECEIVED and RECEIVING_CONFIRMED both
        /// give "40", so they cannot be told apart afterwards. Any other text is logged and gives
        /// "99". A null response throws NullReferenceException, which the caller's catch turns into
        /// UnknownError.
        /// </summary>
        private string MapStatusResponse(string response)
        {
            switch (response.ToUpper())
            {
                case "RECEIVED": return "40";
                case "RECEIVING_CONFIRMED": return "40";
                case "REJECTED": return "50";
                case "APPROVED": return "20";
                case "PAYMENT_FULFILLED": return "70";
                default:
                    log.LogErrorMessage("WARNING: Status " + response + " not mapped! Will return UNKNOWN, but should fix this!");
                    return "99";
            }
        }
        #endregion GetInvoiceStatus

        /// <summary>
        /// SoftwareID is sent as the supplier ID, and FileName names the status file to write
        /// rather than an input.
        /// </summary>
        public override int GetInvoiceStatus(ERacunSenderParamList paramList)
        {
            var softwareId = paramList.SoftwareID;
            return GetInvoiceStatusePosta(paramList.URL, softwareId, paramList.Year, paramList.InvoiceID, paramList.FileName, paramList.ClientCertificate, paramList.ServerCertificate);
        }

        #region ReceiveInvoice
        /// <summary>
        /// Requests one page of invoices with AlreadyFetched false and document type code 480 whose
        /// dates lie between StartDate and EndDate. It logs only the reported TotalRowCount and
        /// does not store or return the invoices themselves.
        /// </summary>
        public override int ReceiveInvoices(ERacunSenderParamList paramList)
        {
            GetInvoiceListMsg req = new GetInvoiceListMsg();
            HeaderBuyerType buyertype = new HeaderBuyerType();
            buyertype.MessageID = "RF" + TimestampAsString();
            buyertype.BuyerID = paramList.SoftwareID;
            buyertype.MessageType = "35";
            GetInvoiceListMsgData listData = new GetInvoiceListMsgData();
            GetInvoiceListMsgDataInvoiceList invoiceList = new GetInvoiceListMsgDataInvoiceList();
            PagingType paging = new PagingType();
            // Only the page starting at 1 with PageCount 100 is requested; no loop asks for
            // further pages.
            paging.PageStart = "1";
            paging.PageCount = "100";
            invoiceList.Paging = paging;
            invoiceList.Filter = new FilterType();
            DateRangeType daterange = new DateRangeType();
            // Both dates must match yyyy-MM-dd exactly; anything else throws FormatException here.
            // That exception leaves the method, because parsing happens before the try block.
            daterange.From = DateTime.ParseExact(paramList.StartDate, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            daterange.To = DateTime.ParseExact(paramList.EndDate, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            invoiceList.Filter.AlreadyFetched = false;
            invoiceList.Filter.DocumentTypeCode = "480";
            // The date range is the only entry of the Items array.
            invoiceList.Filter.Items = new object[1] { daterange };
            listData.InvoiceList = invoiceList;

            //add to base object
            req.HeaderBuyer = buyertype;
            req.Data = listData;
            GetInvoiceListAckMsg ack = new GetInvoiceListAckMsg();
            EPostaGetInvoiceListMsgFixed reqobj = new EPostaGetInvoiceListMsgFixed(req, ack, log);
            try
            {
                // Client creation is inside the try, so a server certificate that FindCert cannot
                // locate exactly once is logged and returned as UnknownError.
                var client = CreateClient(paramList.URL, paramList.ClientCertificate, paramList.ServerCertificate);
                client.Endpoint.Behaviors.Add(new EPostaMessageBehavior(log, reqobj));
                client.getInvoiceList(req);
                if (ack.MessageAck.AckStatus == "ACCEPTED")
                {
                    // Reading ack.InvoiceList.Paging needs paging data in the reply; if it is
                    // absent, the resulting NullReferenceException is caught below.
                    log.LogDebugMessage($"GetInvoiceList called successfully! Received {ack.InvoiceList.Paging.TotalRowCount} invoices.");
                    return (int)ERacunExitCode.Success;
                }
                else
                {
                    log.LogErrorMessage($"GetInvoiceList returned AckStatus: {ack.MessageAck.AckStatus} AckStatusCode={ack.MessageAck.AckStatusCode}");
                    return (int)ERacunExitCode.UnknownError;
                }
            }
            catch (Exception ex)
            {
                log.LogErrorMessage("Failed to call ePosta.getInvoiceList()");
                log.ProcessException(ex);
                return (int)ERacunExitCode.UnknownError;
            }
        }
        #endregion ReceiveInvoice

        public override int ResendInvoice(ERacunSenderParamList paramList)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Registers the prefixes for the XPath queries in GenerateInvoiceEnvelope. Those queries
        /// use cbc and cac for UBL components and sac for the element that receives the signature;
        /// the remaining prefixes are registered but not queried in this class.
        /// </summary>
        private XmlNamespaceManager CreateNameSpaceManager(XmlDocument doc)
        {
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            nsmgr.AddNamespace("xsd", "http://www.w3.org/2001/XMLSchema");
            nsmgr.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            nsmgr.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            nsmgr.AddNamespace("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
            nsmgr.AddNamespace("sac", "urn:oasis:names:specification:ubl:schema:xsd:SignatureAggregateComponents-2");
            nsmgr.AddNamespace("sig", "urn:oasis:names:specification:ubl:schema:xsd:CommonSignatureComponents-2");
            nsmgr.AddNamespace("ns1", "http://fina.hr/eracun/erp/OutgoingInvoicesData/v3.2");
            nsmgr.AddNamespace("ns2", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
            return nsmgr;
        }

        #region SendInvoice
        /// <summary>
        /// Reads the UBL file twice. One copy supplies envelope fields by XPath; the other is
        /// re-indented, optionally signed, and becomes the UTF-8 payload bytes. With
        /// justGenerateFile, the payload is also saved to an Output folder beside the executable.
        /// Exceptions here are not caught in this method.
        /// </summary>
        private SendB2GOutgoingInvoiceMsgDataB2GOutgoingInvoiceEnvelope GenerateInvoiceEnvelope(string xmlFileName, bool justGenerateFile, bool addSigProperties, bool generateSignatureElement, CertificateParams clientCertificateParam)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlFileName);

            XmlNamespaceManager nsmgr = CreateNameSpaceManager(doc);

            SendB2GOutgoingInvoiceMsgDataB2GOutgoingInvoiceEnvelope docEnvelope = new SendB2GOutgoingInvoiceMsgDataB2GOutgoingInvoiceEnvelope();
            docEnvelope.XMLStandard = "UBL";
            docEnvelope.SpecificationIdentifier = "urn:cen.eu:en16931:2017";
            // Takes the text of the first cbc:ID in document order; if there is no match, .Value
            // on the null node throws NullReferenceException.
            docEnvelope.SupplierInvoiceID = doc.SelectSingleNode("//cbc:ID/text()", nsmgr).Value;
            //Not possible to handle as Byer will have to be manually in all cases added to the UBL format before loading it using this software
            docEnvelope.BuyerID = "9934:" + doc.SelectSingleNode("//cac:AccountingCustomerParty/cac:Party/cbc:EndpointID/text()", nsmgr).Value;
            string directID = ERacunSenderXMLUtils.ReadValue(doc.SelectSingleNode("//cac:AccountingCustomerParty/cac:Party/cac:PartyIdentification/cbc:ID/text()", nsmgr));
            if (!string.IsNullOrEmpty(directID))
            {
                // AdditionalBuyerID is set only when the party identification text contains HR99:;
                // otherwise the envelope leaves it unset.
                if (directID.Contains("HR99:"))
                {
                    // Everything from index 18 onward becomes AdditionalBuyerID. A value shorter
                    // than 18 characters throws ArgumentOutOfRangeException.
                    string additionalID = directID.Substring(18);
                    docEnvelope.AdditionalBuyerID = additionalID;
                }
            }

            // The payload comes from a separate XmlDocument loaded from the same file; doc is used
            // only for the envelope fields above.
            XmlDocument docToSign = new XmlDocument();
            docToSign.Load(xmlFileName);
            // PreserveWhitespace is set after the first Load, so it does not affect that load. It
            // does keep the indentation during the LoadXml below, so the signature is computed
            // over the same indented text that InnerXml later returns.
            docToSign.PreserveWhitespace = true;

            StringWriter sw = new StringWriter();
            XmlTextWriter xtw = new XmlTextWriter(sw);

            // The document is written out with fresh indentation, and that text is parsed back
            // into docToSign, replacing its previous content.
            xtw.Formatting = Formatting.Indented;
            docToSign.WriteTo(xtw);
            docToSign.LoadXml(sw.ToString());

            if (generateSignatureElement)
            {
                // The signature goes under the first sac:SignatureInformation element. If the
                // invoice has none, SelectSingleNode returns null and the append in SignUBLInvoice
                // throws after the signature has been computed.
                SignUBLInvoice(docToSign, docToSign.SelectSingleNode("//sac:SignatureInformation", nsmgr), addSigProperties, clientCertificateParam);
            }
            docEnvelope.InvoiceEnvelope = System.Text.Encoding.UTF8.GetBytes(docToSign.InnerXml);

            if (justGenerateFile == true)
            {
                // The folder is found through System.Windows.Forms.Application.ExecutablePath;
                // CreateDirectory does nothing when the folder already exists.
                string dir = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Output\\";
                System.IO.Directory.CreateDirectory(dir);
                // For an input named invoice.xml, this gives Output\invoice_ePostaUBL.xml, which
                // WriteAllText overwrites on each run.
                string fileName = dir + System.IO.Path.GetFileNameWithoutExtension(xmlFileName) + "_ePostaUBL.xml";

                File.WriteAllText(fileName, docToSign.InnerXml);
                log.LogInfoMessage("File saved: " + fileName);
            }

            return docEnvelope;
        }

        /// <summary>
        /// Opens the store with OpenExistingOnly, so a store that does not exist throws instead of
        /// being created. It searches only certificates that pass validation (validOnly true) and
        /// requires exactly one match; zero matches and several matches both throw.
        /// </summary>
        private X509Certificate2 FindCert(StoreName storeName, StoreLocation storeLocation, X509FindType findType, string searchValue)
        {
            X509Store store = new X509Store(storeName, storeLocation);
            store.Open(OpenFlags.OpenExistingOnly);
            X509Certificate2Collection certificatesInStore = store.Certificates;
            X509Certificate2Collection findResult = certificatesInStore.Find(findType, searchValue, true);
            if (findResult.Count != 1)
            {
                throw new Exception("Certificate with the subject \"" + searchValue + "\" not found in CurrentUser store location in private store.");
            }
            return findResult[0];
        }

        /// <summary>
        /// SimpleName returns the subject's common name when there is one, and false selects the
        /// subject rather than the issuer.
        /// </summary>
        private string CommonNameFromCert(X509Certificate2 cert)
        {
            return cert.GetNameInfo(X509NameType.SimpleName, false);
        }

        /// <summary>
        /// Produces an enveloped XML-DSig signature over the whole document with the private key of
        /// the client certificate, then appends the resulting Signature element under
        /// signatureParentNode. The certificate entry must therefore include its private key.
        /// Because the enveloped transform excludes the signature element from the digest,
        /// appending it after ComputeSignature keeps the signature valid.
        /// </summary>
        private void SignUBLInvoice(XmlDocument xmlInvoice, XmlNode signatureParentNode, bool addSigProperties, CertificateParams clientCertificateParam)
        {
            X509Certificate2 cert = FindCert(clientCertificateParam.StoreName, clientCertificateParam.StoreLocation, clientCertificateParam.FindType, clientCertificateParam.Name);

            #region Signing
            SignedXml signedXml;
            if (addSigProperties == true)
            {
                // The subclass is created with the id "data_signature" and an "RF"-prefixed random
                // GUID, and receives the two property elements below.
                signedXml = new SignaturePropertiesSignedXml(xmlInvoice, "data_signature", "RF" + Guid.NewGuid());

                // Add signature properties
                SignaturePropertiesSignedXml propertiesSignedXml = (SignaturePropertiesSignedXml)signedXml;
                XmlElement nameProp = xmlInvoice.CreateElement("Name", "http://ns.adobe.com/pdf/2006");
                nameProp.InnerText = "hpracuni";
                propertiesSignedXml.AddProperty(nameProp);

                XmlElement dateProp = xmlInvoice.CreateElement("M", "http://ns.adobe.com/pdf/2006");
                // The value is "D:" plus local time as yyyyMMddHHmmss, a space and the UTC offset,
                // with each colon turned into an apostrophe and one more appended. For example, an
                // offset of +01:00 ends up as +01'00'.
                dateProp.InnerText = "D:" + DateTime.Now.ToString("yyyyMMddHHmmss zzz").Replace(":", "'") + "'";
                propertiesSignedXml.AddProperty(dateProp);
            }
            else
            {
                signedXml = new SignedXml(xmlInvoice);
            }

            // Sign the XML document.
            signedXml.SigningKey = cert.PrivateKey;

            // KeyInfo carries the subject common name and the whole certificate, so a verifier can
            // take the public key from the signature itself.
            KeyInfo keyInfo = new KeyInfo();

            KeyInfoX509Data clause = new KeyInfoX509Data();
            clause.AddSubjectName(cert.GetNameInfo(X509NameType.SimpleName, false));
            clause.AddCertificate(cert);
            keyInfo.AddClause(clause);
            signedXml.KeyInfo = keyInfo;

            // Exclusive canonicalization with comments is used for SignedInfo here and, through
            // the second transform, for the referenced content; RSA-SHA1 is the signature
            // algorithm.
            signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NWithCommentsTransformUrl;
            signedXml.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;

            // Create a reference to be signed.
            Reference reference = new Reference();
            // An empty URI refers to the whole document that contains the signature.
            reference.Uri = "";

            // Add 2 transforms to the reference ===> Important
            XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
            // The enveloped transform comes before canonicalization, so the signature element is
            // removed before the content is canonicalized and digested.
            reference.AddTransform(env);
            XmlDsigExcC14NWithCommentsTransform c14 = new XmlDsigExcC14NWithCommentsTransform();
            reference.AddTransform(c14);

            // Add the reference to the SignedXml object.
            signedXml.AddReference(reference);

            // Compute the signature
            signedXml.ComputeSignature();
            
            XmlElement signature = signedXml.GetXml();
            #endregion

            // GetXml's element is copied into xmlInvoice by ImportNode, because AppendChild
            // accepts only nodes owned by the same document.
            signatureParentNode.AppendChild(xmlInvoice.ImportNode(signature, true));
        }

        /// <summary>
        /// Builds the envelope, then either stops after file generation or sends it as a
        /// SendB2GOutgoingInvoiceMsg. On an ACCEPTED ack it writes a companion .result file. Errors
        /// from GenerateInvoiceEnvelope, such as missing nodes, certificates or signing failures,
        /// happen before the try block and reach the caller, while service errors are logged and
        /// returned as UnknownError.
        /// </summary>
        private int SendInvoiceToEPosta(string url, string XMLFileName, string supplierId, bool justGenerateFile, bool generateSignatureProperties, bool generateSignatureElement, CertificateParams clientCertificateParam, CertificateParams serverCertificateParam)
        {
            // For in\inv.xml the result file is in\inv.xml.result, next to the input.
            string newOutputFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(XMLFileName), System.IO.Path.GetFileName(XMLFileName) + ".result");
            SendB2GOutgoingInvoiceMsgDataB2GOutgoingInvoiceEnvelope docEnvelope = GenerateInvoiceEnvelope(XMLFileName, justGenerateFile, generateSignatureProperties, generateSignatureElement, clientCertificateParam);

            if (justGenerateFile == true)
            {
                log.LogInfoMessage("Just generating file, not calling a service.");
                return (int)ERacunExitCode.Success;
            }

            HeaderSupplierType supplierHeader = new HeaderSupplierType();
            supplierHeader.MessageID = "RF" + TimestampAsString();
            supplierHeader.SupplierID = supplierId;
            supplierHeader.MessageType = "45";

            SendB2GOutgoingInvoiceMsgData supplierMsgData = new SendB2GOutgoingInvoiceMsgData();
            supplierMsgData.B2GOutgoingInvoiceEnvelope = docEnvelope;

            SendB2GOutgoingInvoiceMsg request = new SendB2GOutgoingInvoiceMsg();
            request.HeaderSupplier = supplierHeader;
            request.Data = supplierMsgData;

            SendB2GOutgoingInvoiceAckMsg ack = new SendB2GOutgoingInvoiceAckMsg();

            EPostaSendB2GOutgoingInvoiceFixed reqobj = new EPostaSendB2GOutgoingInvoiceFixed(request, ack);

            try
            {
                var client = CreateClient(url, clientCertificateParam, serverCertificateParam);
                client.Endpoint.Behaviors.Add(new EPostaMessageBehavior(log, reqobj));
                client.sendB2GOutgoingInvoice(request);
                if (ack.MessageAck.AckStatus == "ACCEPTED")
                {
                    log.LogDebugMessage("Invoice sent successfully!");
                    log.LogInfoMessage($"AckStatusCode: {ack.MessageAck.AckStatusCode}");
                    log.LogInfoMessage($"AckStatusText: {ack.MessageAck.AckStatusText}");
                    if (File.Exists(newOutputFile) == true)
                    {
                        File.Delete(newOutputFile);
                    }

                    using (StreamWriter outputFile = new StreamWriter(newOutputFile))
                    {
                        // The file holds only "EP" plus the 17-digit timestamp. It is written only
                        // after an ACCEPTED ack, so its presence marks a send the service
                        // accepted.
                        outputFile.Write("EP" + TimestampAsString());
                    }

                    return (int)ERacunExitCode.Success;
                }
                else
                {
                    log.LogErrorMessage($"GetInvoiceList returned AckStatus: {ack.MessageAck.AckStatus} AckStatusCode={ack.MessageAck.AckStatusCode}AckStatusText={ack.MessageAck.AckStatusText}");
                    return (int)ERacunExitCode.UnknownError;
                }
            }
            catch (Exception ex)
            {
                log.ProcessException(ex);
                return (int)ERacunExitCode.UnknownError;
            }
        }

        /// <summary>
        /// If FileName is a directory, every top-level file is converted to a local UBL file only,
        /// and Success is returned. Otherwise base.SendInvoice runs first, and the single file is
        /// sent, or only written out when Output is "file" in any letter case; both cases sign the
        /// invoice with signature properties. GetAttributes throws if the path does not exist.
        /// </summary>
        public override int SendInvoice(ERacunSenderParamList paramList)
        {
            var supplierId = paramList.SoftwareID;
            FileAttributes attr = File.GetAttributes(paramList.FileName);
            //detect whether its a directory or file
            if ((attr & FileAttributes.Directory) == FileAttributes.Directory)
            {
                log.LogInfoMessage("Folder detected, commencing bulk conversion....");
                BulkUBLConversion(paramList.FileName, paramList.SoftwareID, paramList.ClientCertificate, paramList.ServerCertificate);
                return (int)ERacunExitCode.Success;
            }

            base.SendInvoice(paramList);
            // Output must not be null, since ToLower is called on it.
            var justGenerateFile = paramList.Output.ToLower() == "file";
            return SendInvoiceToEPosta(paramList.URL, paramList.FileName, supplierId, justGenerateFile, true, true, paramList.ClientCertificate, paramList.ServerCertificate);
        }
        #endregion SendInvoice


        /// <summary>
        /// Mutual-certificate WS-Security 1.0 with the BasicSecurityProfile 1.0 version set. The
        /// true argument allows a serialized signing token on replies, EnableUnsecuredResponse
        /// accepts replies without a security header, Lax lets security header elements appear in
        /// any order, and every request carries a timestamp.
        /// </summary>
        SecurityBindingElement CreateSecurityBindingElement()
        {
            var securityVersion = MessageSecurityVersion.WSSecurity10WSTrust13WSSecureConversation13WSSecurityPolicy12BasicSecurityProfile10;
            SecurityBindingElement securityBindingElement = SecurityBindingElement.CreateMutualCertificateBindingElement(securityVersion, true);
            securityBindingElement.EnableUnsecuredResponse = true;
            securityBindingElement.MessageSecurityVersion = securityVersion;
            securityBindingElement.SecurityHeaderLayout = SecurityHeaderLayout.Lax;
            securityBindingElement.IncludeTimestamp = true;
            return securityBindingElement;
        }

        /// <summary>
        /// Builds a custom binding from security, SOAP 1.1 UTF-8 text encoding and HTTPS transport,
        /// in that order, because WCF requires the transport element to be last. The endpoint
        /// identity is a DNS identity from the server certificate's common name, so that
        /// certificate must be findable exactly once before any call.
        /// </summary>
        B2CFinaDocumentPortTypeClient CreateClient(string endpointURL, CertificateParams clientCertificateParam, CertificateParams serverCertificateParam)
        {
            CustomBinding customBind = new System.ServiceModel.Channels.CustomBinding();
            customBind.Elements.Clear();
            // Mono's WCF has no EnableUnsecuredResponse and no mutual-certificate message security.
            if (Type.GetType("Mono.Runtime") == null)
                customBind.Elements.Add(CreateSecurityBindingElement());

            TextMessageEncodingBindingElement txtMessageBindingElem = new TextMessageEncodingBindingElement();
            txtMessageBindingElem.MessageVersion = System.ServiceModel.Channels.MessageVersion.Soap11;

            txtMessageBindingElem.WriteEncoding = System.Text.Encoding.UTF8;

            customBind.Elements.Add(txtMessageBindingElem);

            HttpsTransportBindingElement httpsBind = new HttpsTransportBindingElement();
            httpsBind.MaxReceivedMessageSize = 10485760; // Allow for large messages, up to 10 MB            
            customBind.Elements.Add(httpsBind);

            EndpointAddress remoteAddress;
            EndpointIdentity spn = EndpointIdentity.CreateDnsIdentity(CommonNameFromCert(FindCert(serverCertificateParam.StoreName, serverCertificateParam.StoreLocation, serverCertificateParam.FindType, serverCertificateParam.Name)));
            remoteAddress = new EndpointAddress(new Uri(endpointURL), spn);
            B2CFinaDocumentPortTypeClient res = new B2CFinaDocumentPortTypeClient(customBind, remoteAddress)
            {
                Endpoint =
                {
                    Contract =
                    {
                        //Protection is misleading open === Plain text, Sign means you can overwrite your content transparenly as its carried signed, Encrypt means it is encrypted.
                        ProtectionLevel = ProtectionLevel.Sign
                    }
                }
            };
            // The server certificate comes from the same parameters as the endpoint identity.
            // PeerOrChainTrust accepts it if it is in the LocalMachine TrustedPeople store or
            // chains to a trusted root.
            res.ClientCredentials.ServiceCertificate.SetDefaultCertificate(serverCertificateParam.StoreLocation, serverCertificateParam.StoreName, serverCertificateParam.FindType, serverCertificateParam.Name);
            res.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode = System.ServiceModel.Security.X509CertificateValidationMode.PeerOrChainTrust;
            res.ClientCredentials.ServiceCertificate.Authentication.TrustedStoreLocation = StoreLocation.LocalMachine;
            // The same client certificate parameters are used by SignUBLInvoice for the invoice
            // signature.
            res.ClientCredentials.ClientCertificate.SetCertificate(clientCertificateParam.StoreLocation, clientCertificateParam.StoreName, clientCertificateParam.FindType, clientCertificateParam.Name);


            // The callback is added to the process-wide ServicePointManager and accepts the TLS
            // server certificate only when SslPolicyErrors is None.
            ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(delegate (object se, X509Certificate cert, X509Chain chain, SslPolicyErrors sslerror)
            {
                return sslerror == SslPolicyErrors.None;
            });

            return res;
        }

        #region Helpers
        /// <summary>
        /// Local time to the millisecond as 17 digits; two calls within the same millisecond return
        /// the same string.
        /// </summary>
        private string TimestampAsString()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }

        /// <summary>
        /// Rewrites messages at the WCF client boundary. The outgoing body is replaced by the
        /// wrapper's generated text, and each reply body is passed to the wrapper before the proxy
        /// deserializes it.
        /// </summary>
        public class EPostaMessageInspector : IClientMessageInspector
        {
            private IeRacunSenderePostaMessage reqObjMessage;
            private LogService.IERacunSenderLog log;

            public EPostaMessageInspector(LogService.IERacunSenderLog log, IeRacunSenderePostaMessage reqObjMessage)
            {
                this.log = log;
                this.reqObjMessage = reqObjMessage;
            }

            /// <summary>
            /// The caller replaces the message with the result of SaveBody after this read, so the
            /// read does not leave WCF with an already-consumed message.
            /// </summary>
            private XmlDocument LoadBody(Message m)
            {
                // If we do not clone, message is exhausted when reading it
                XmlDictionaryReader reader = m.CreateBufferedCopy(Int32.MaxValue).CreateMessage().GetReaderAtBodyContents();
                XmlDocument doc = new XmlDocument();
                doc.Load(reader);
                reader.Close();
                return doc;
            }

            /// <summary>
            /// Serializes xml to memory and creates a new message of the same SOAP version, with a
            /// null action, whose body is that XML. It then copies all headers and properties from
            /// oldMessage.
            /// </summary>
            private Message SaveBody(XmlDocument xml, Message oldMessage)
            {
                MemoryStream ms = new MemoryStream();
                XmlWriter xw = XmlWriter.Create(ms);
                xml.Save(xw);
                xw.Flush();
                xw.Close();
                // The stream is rewound so the reader starts at the beginning of the XML just
                // written rather than at its end.
                ms.Position = 0;
                XmlReader xr = XmlReader.Create(ms);
                Message m = Message.CreateMessage(oldMessage.Version, null, xr);
                m.Headers.CopyHeadersFrom(oldMessage);
                m.Properties.CopyProperties(oldMessage.Properties);
                return m;

            }

            /// <summary>
            /// The reply XML goes to LoadFromResponse first; the message is then rebuilt from the
            /// same document so the proxy still receives a readable reply.
            /// </summary>
            public void AfterReceiveReply(ref Message reply, object correlationState)
            {
                XmlDocument xml = LoadBody(reply);
                reqObjMessage.LoadFromResponse(xml);
                reply = SaveBody(xml, reply);
            }

            /// <summary>
            /// The body read from the request is overwritten by GenerateRequest's text, so the
            /// proxy's own serialized request contributes only headers and properties. Returning
            /// null gives AfterReceiveReply no correlation state.
            /// </summary>
            public object BeforeSendRequest(ref Message request, IClientChannel channel)
            {
                XmlDocument xml = LoadBody(request);
                xml.InnerXml = reqObjMessage.GenerateRequest();
                request = SaveBody(xml, request);
                return null;
            }
        }

        /// <summary>
        /// Endpoint behavior whose only action is in ApplyClientBehavior; the dispatch, binding and
        /// validation members are left empty because only the client side is involved.
        /// </summary>
        public class EPostaMessageBehavior : IEndpointBehavior
        {
            private IeRacunSenderePostaMessage reqObjMessage;
            private LogService.IERacunSenderLog log;

            public EPostaMessageBehavior(LogService.IERacunSenderLog log, IeRacunSenderePostaMessage reqObjMessage)
            {
                this.log = log;
                this.reqObjMessage = reqObjMessage;
            }

            public void AddBindingParameters(ServiceEndpoint endpoint,
                BindingParameterCollection bindingParameters)
            {
                // do nothing
            }

            public void ApplyClientBehavior(ServiceEndpoint endpoint,
                ClientRuntime clientRuntime)
            {
                // The inspector shares the wrapper object with the calling method, which is how
                // the reply data reaches the ack object that the caller reads.
                clientRuntime.MessageInspectors.Add(new EPostaMessageInspector(log, reqObjMessage));
            }

            public void ApplyDispatchBehavior(ServiceEndpoint endpoint,
                EndpointDispatcher endpointDispatcher)
            {
                // do nothing
            }

            public void Validate(ServiceEndpoint endpoint)
            {
                // do nothing                
            }
        }
        #endregion Helpers
    }
}
