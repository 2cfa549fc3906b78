/*
 * Turns request objects into signed SOAP messages, posts them to an endpoint chosen by the static
 * Demo flag and app settings, and returns the parsed XML reply. Each Posalji method serializes its
 * request, strips empty Pdv, Pnp, OstaliPor and Naknade elements as text, and loads an
 * XmlDocument. It then fetches a certificate through FiskSecurity, rejects it outside its validity
 * dates, and calls Sign to append an enveloped signature and rewrap the document in a SOAP
 * envelope, then Send. PosaljiEcho skips the certificate and signature and only wraps. Send
 * reports every failure as a FiskException with ErrorCodes entries and leaves any XML error reply
 * in OdgovorGreska.
 */
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System;
using System.Xml;
using System.IO;
using System.Text;
using Fiskal;
using System.Diagnostics;

namespace Fiskal
{
    /// <summary>
    /// The only instance state is OdgovorGreska; Demo, the timeout and the endpoint settings are
    /// static and shared by every instance.
    /// </summary>
    internal class XMLSigner
    {
        /// <summary>
        /// When true, ServerUrl and ServerCertificateName read the test keys and constants instead
        /// of the production ones. It is read on every access, so flipping it affects the next
        /// send.
        /// </summary>
        public static bool Demo { get; set; }
        const string cisDemoUrl = "https://cistest.apis-it.hr:8449/FiskalizacijaServiceTest";
        const string cisUrl = "https://cis.porezna-uprava.hr:8449/FiskalizacijaService";
        const string cisDemoCertificate = "fiskalcistest";
        const string cisCertificate = "fiskalcis";
        /// <summary>
        /// Milliseconds, copied into HttpWebRequest.Timeout for each request in Send; the default
        /// 10000 is 10 seconds.
        /// </summary>
        private static int timeout = 10000;

        public static int Timeout
        { get { return timeout; } set { timeout = value; } }
        /// <summary>
        /// The app setting named like the constant (cisDemoUrl, cisUrl) overrides it when present.
        /// </summary>
        private string ServerUrl
        {
            get
            {
                // nameof gives the constant's identifier, so the setting keys are literally
                // cisDemoUrl or cisUrl. The ?? falls back to the constant's value only when the
                // key is absent.
                return System.Configuration.ConfigurationManager.AppSettings[Demo ? nameof(cisDemoUrl) : nameof(cisUrl)] ?? (Demo ? cisDemoUrl : cisUrl);
            }
        }

        /// <summary>
        /// Subject name of the certificate that signs the service's answers; the app setting named
        /// like the constant (cisDemoCertificate, cisCertificate) overrides it when present.
        /// </summary>
        internal static string ServerCertificateName
        {
            get
            {
                // Resolved on each access like ServerUrl, so it follows the current Demo value.
                return System.Configuration.ConfigurationManager.AppSettings[Demo ? nameof(cisDemoCertificate) : nameof(cisCertificate)] ?? (Demo ? cisDemoCertificate : cisCertificate);
            }
        }

        /// <summary>
        /// Returns null without sending when the loaded document has no inner XML or no certificate
        /// comes back for cn and cp. Exceptions from LoadXml, Sign and Send reach the caller.
        /// </summary>
        internal XmlDocument PosaljiRacun(RacunZahtjev rt, string cn, string cp)
        {
            string offXML = "";
            try
            {
                // Drops self-closing empty elements in both tns-prefixed and unprefixed spellings
                // by exact text match, so a variant with other spacing stays. Doing this before
                // LoadXml means the signature later covers the stripped form.
                offXML = rt.Serialize();
                offXML = offXML.Replace("<tns:Pdv />", "");
                offXML = offXML.Replace("<Pdv />", "");
                offXML = offXML.Replace("<tns:Pnp />", "");
                offXML = offXML.Replace("<Pnp />", "");
                offXML = offXML.Replace("<tns:OstaliPor />", "");
                offXML = offXML.Replace("<OstaliPor />", "");
                offXML = offXML.Replace("<tns:Naknade />", "");
                offXML = offXML.Replace("<Naknade />", "");
            }
            catch (Exception)
            {
                throw;
            }

            XmlDocument doc = new XmlDocument();
            XmlDocument response = null;
            doc.LoadXml(offXML);
            if (!String.IsNullOrEmpty(doc.InnerXml))
            {
                X509Certificate2 certificate = FiskSecurity.FetchCertificate(cn, cp);
                if (certificate != null)
                {
                    // Rejects unless NotBefore < now < NotAfter, compared in local time. E.g. a
                    // NotAfter one day ago makes the first test true and throws with
                    // InvalidSignature before anything is signed.
                    if (certificate.NotAfter <= DateTime.Now || certificate.NotBefore >= DateTime.Now)
                    {
                        FiskException fex = new FiskException($"Certifikat '{cn}' je istekao ili još nije stupio na snagu.");
                        fex.AddError(ErrorCodes.InvalidSignature, $"Certifikat '{cn}' je istekao ili još nije stupio na snagu.");
                        throw fex;
                    }

                    // Sign reloads this same XmlDocument as the SOAP envelope, so doc now holds
                    // what Send posts.
                    doc = Sign(doc, certificate);
                    response = Send(doc);
                }

            }

            return response;
        }

        /// <summary>
        /// Same pipeline as PosaljiRacun for a ProvjeraZahtjev. Sign references #RacunZahtjev, so
        /// the serialized request needs an element with that Id or signing fails.
        /// </summary>
        internal XmlDocument PosaljiProvjera(ProvjeraZahtjev rt, string cn, string cp)
        {
            string offXML = "";
            try
            {
                offXML = rt.Serialize();
                offXML = offXML.Replace("<tns:Pdv />", "");
                offXML = offXML.Replace("<Pdv />", "");
                offXML = offXML.Replace("<tns:Pnp />", "");
                offXML = offXML.Replace("<Pnp />", "");
                offXML = offXML.Replace("<tns:OstaliPor />", "");
                offXML = offXML.Replace("<OstaliPor />", "");
                offXML = offXML.Replace("<tns:Naknade />", "");
                offXML = offXML.Replace("<Naknade />", "");
            }
            catch (Exception)
            {
                throw;
            }

            XmlDocument doc = new XmlDocument();
            XmlDocument response = null;
            doc.LoadXml(offXML);
            if (!String.IsNullOrEmpty(doc.InnerXml))
            {
                X509Certificate2 certificate = FiskSecurity.FetchCertificate(cn, cp);
                if (certificate != null)
                {
                    if (certificate.NotAfter <= DateTime.Now || certificate.NotBefore >= DateTime.Now)
                    {
                        FiskException fex = new FiskException($"Certifikat '{cn}' je istekao ili još nije stupio na snagu.");
                        fex.AddError(ErrorCodes.InvalidSignature, $"Certifikat '{cn}' je istekao ili još nije stupio na snagu.");
                        throw fex;
                    }

                    doc = Sign(doc, certificate);
                    response = Send(doc);
                }

            }

            return response;
        }
        /// <summary>
        /// Cleared at the start of every Send and set only in its WebException handler from the
        /// error response body. After a FiskException from Send, it holds the service's XML error
        /// reply if one was readable.
        /// </summary>
        public XmlDocument OdgovorGreska { get; set; }

        /// <summary>
        /// Posts req.InnerXml as text/xml over HTTP 1.1 to ServerUrl and parses a non-empty reply
        /// as XML. A response that isn't an HttpWebResponse yields null.
        /// </summary>
        private XmlDocument Send(XmlDocument req)
        {
            XmlDocument resDoc = null;
            OdgovorGreska = null;
            try
            {
                // The ServicePointManager setting is process-wide, so it also applies to any other
                // connection opened afterwards.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                Uri uri = new Uri(ServerUrl);
                Program.DebugLines.Add(String.Format("DEBUG0015 ({1:HH.mm.ss}): Address = {0}", uri.OriginalString, DateTime.Now));

                HttpWebRequest httpRequest = WebRequest.Create(uri) as HttpWebRequest;
                // Goes through the system default proxy, authenticating as the current user.
                httpRequest.Proxy = WebRequest.DefaultWebProxy;
                httpRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
                httpRequest.Timeout = timeout;

                if (httpRequest != null)
                {
                    httpRequest.ContentType = "text/xml";
                    httpRequest.Method = "POST";
                    // ContentLength must be the UTF-8 byte count, not the string length: š is one
                    // character but two bytes.
                    byte[] data = Encoding.UTF8.GetBytes(req.InnerXml);
                    httpRequest.ProtocolVersion = HttpVersion.Version11;
                    httpRequest.ContentLength = data.Length;
                    // Disposing the request stream finishes the upload before GetResponse is
                    // called.
                    using (var reqStream = httpRequest.GetRequestStream())
                    {
                        Program.DebugLines.Add(String.Format("DEBUG0016 ({2:HH.mm.ss}): Written request begin{0}{1}{0}DEBUG0016 ({2:HH.mm.ss}): Written request end", Environment.NewLine, req.InnerXml, DateTime.Now));
                        reqStream.Write(data, 0, data.Length);
                    }

                    // GetResponse throws WebException for HTTP error statuses, e.g. a 500 carrying
                    // a SOAP fault, which the handler below takes.
                    var response = httpRequest.GetResponse() as HttpWebResponse;

                    if (response != null)
                    {
                        Program.DebugLines.Add(String.Format("DEBUG0018 ({2:HH.mm.ss}): Response headers begin{0}{1}{0}DEBUG0018 ({2:HH.mm.ss}): Response headers end", Environment.NewLine, WebHeaderCollectionToNewlineString(response.Headers), DateTime.Now));

                        System.IO.Stream responseStream = response.GetResponseStream();
                        string responseText = null;
                        using (StreamReader sr = new StreamReader(responseStream, Encoding.UTF8))
                        {
                            responseText = sr.ReadToEnd();
                            Program.DebugLines.Add(String.Format("DEBUG0019 ({2:HH.mm.ss}): Response begin{0}{1}{0}DEBUG0019 ({2:HH.mm.ss}): Response end", Environment.NewLine, responseText, DateTime.Now));
                        }

                        // An empty or whitespace-only body counts as no answer. The FiskException
                        // thrown for it is not a WebException, so it bypasses the handler below
                        // and reaches the caller with one ServerError entry.
                        if (responseText != null && responseText.Trim().Length > 0)
                        {
                            resDoc = new XmlDocument();
                            // With no resolver, loading fetches no external DTDs or entities;
                            // whitespace is kept exactly as received.
                            resDoc.XmlResolver = null;
                            resDoc.PreserveWhitespace = true;
                            resDoc.LoadXml(responseText);
                            Program.DebugLines.Add(String.Format("DEBUG0020 ({0:HH.mm.ss}): Response OK", DateTime.Now));
                        }
                        else
                        {
                            Program.DebugLines.Add(String.Format("DEBUG0017 ({0:HH.mm.ss}): Response is null", DateTime.Now));
                            FiskException fex = new FiskException("Greška u komunikaciji sa serverom.");
                            fex.AddError(ErrorCodes.ServerError, "Server je poslao praznu poruku.");
                            throw fex;
                        }
                    }

                }
            }
            catch (WebException wex)
            {
                // fex starts with ServerError and the transport message; every path below rethrows
                // it.
                Program.DebugLines.Add(String.Format("DEBUG0021 ({0:HH.mm.ss}): Communication error", DateTime.Now));
                FiskException fex = new FiskException("Greška u komunikaciji sa serverom.");

                fex.AddError(ErrorCodes.ServerError, wex.Message);
                try
                {
                    var exResponse = wex.Response;
                    // No response at all, e.g. a timeout or refused connection. The throw is still
                    // inside this try, so the catch below adds CommunicationFault with fex's own
                    // message and rethrows, giving two entries.
                    if (exResponse == null)
                    {
                        throw fex;
                    }
                    using (StreamReader sr = new StreamReader(exResponse.GetResponseStream()))
                    {                        
                        // Assigned before Load, so a body that isn't XML leaves OdgovorGreska as
                        // an empty document while the catch adds CommunicationFault.
                        OdgovorGreska = new XmlDocument();
                        OdgovorGreska.XmlResolver = null;
                        OdgovorGreska.PreserveWhitespace = true;
                        OdgovorGreska.Load(sr);
                        Program.DebugLines.Add(String.Format("DEBUG0022 ({2:HH.mm.ss}): Error begin{0}{1}{0}DEBUG0022 ({2:HH.mm.ss}): Error end", Environment.NewLine, OdgovorGreska.OuterXml, DateTime.Now));
                    }
                }
                catch (Exception ex)
                {
                    Program.DebugLines.Add(String.Format("DEBUG0023 ({0:HH.mm.ss}): No response", DateTime.Now));
                    fex.AddError(ErrorCodes.CommunicationFault, ex.Message);
                    throw fex;
                }
                // Reached only when the error body parsed: fex keeps just ServerError, and
                // OdgovorGreska holds the reply.
                Program.DebugLines.Add(String.Format("DEBUG0024 ({0:HH.mm.ss}): Server error", DateTime.Now));
                Trace.TraceError($"Greška kod slanja SOAP poruke, odgovor primljen: {wex.Message}");
                throw fex;
            }

            // Reached only when no exception was thrown; resDoc is null if the response wasn't an
            // HttpWebResponse.
            Program.DebugLines.Add(String.Format("DEBUG0025 ({0:HH.mm.ss}): Communication attempt completed", DateTime.Now));
            return resDoc;
        }

        /// <summary>
        /// Writes each certificate as Subject(Issuer) followed by a comma: two certificates give
        /// "S1(I1),S2(I2),", and an empty collection gives nothing.
        /// </summary>
        private string ClientCertificateNamesToCSVString(X509CertificateCollection x509CertificateCollection)
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (X509Certificate certificate in x509CertificateCollection)
            {
                stringBuilder.Append(String.Format("{0}({1}),", certificate.Subject, certificate.Issuer));
            }
            return stringBuilder.ToString();
        }

        private string WebHeaderCollectionToNewlineString(WebHeaderCollection webHeaderCollection)
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (string key in webHeaderCollection)
            {
                // The format indexes put the key, then the value, then the newline, giving one
                // "Name: value" line per header.
                stringBuilder.Append(String.Format("{0}: {2}{1}", key, Environment.NewLine, webHeaderCollection[key]));
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Signs the element with Id RacunZahtjev using the certificate's RSA key and exclusive
        /// canonicalization. It then rewrites the signed document as a SOAP body within the same
        /// XmlDocument and returns it.
        /// </summary>
        private XmlDocument Sign(XmlDocument doc, X509Certificate2 cer)
        {
            // If the key isn't an RSACryptoServiceProvider the cast yields null, ComputeSignature
            // then throws, and the catch traces and rethrows.
            var rsaKey = cer.PrivateKey as RSACryptoServiceProvider;
            try
            {
                SignedXml signedXml = new SignedXml(doc);
                signedXml.SigningKey = rsaKey;
                signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
                KeyInfo keyInfo = new KeyInfo();
                KeyInfoX509Data x509Data = new KeyInfoX509Data();
                x509Data.AddCertificate(cer);
                // KeyInfo carries the full certificate plus its issuer name and serial number.
                x509Data.AddIssuerSerial(cer.Issuer, cer.GetSerialNumberString());
                keyInfo.AddClause(x509Data);
                signedXml.KeyInfo = keyInfo;
                Reference reference = new Reference("");
                // The enveloped transform keeps the Signature out of its own digest, as it must
                // be, since the signature goes inside the signed root. Exclusive C14N keeps
                // namespaces from the SOAP envelope added later from changing the digest.
                reference.AddTransform(new XmlDsigEnvelopedSignatureTransform(false));
                reference.AddTransform(new XmlDsigExcC14NTransform(false));
                // This Uri replaces the empty one given to the constructor; SignedXml resolves it
                // by Id attribute.
                reference.Uri = "#RacunZahtjev";
                signedXml.AddReference(reference);
                signedXml.ComputeSignature();
                XmlElement xmlDigitalSignature = signedXml.GetXml();
                // The Signature becomes the last child of the root element.
                doc.DocumentElement.AppendChild(xmlDigitalSignature);
            }
            catch (Exception ex)
            {
                Trace.TraceError($"Greška kod potpisivanja XML dokumenta: {ex.Message}");
                throw;
            }

            // The root is rebuilt as text inside soapenv:Envelope/Body. The text keeps its name,
            // its attributes (including xmlns declarations, which the DOM exposes as attributes)
            // and its inner XML, now with the Signature.
            if (doc != null && !String.IsNullOrEmpty(doc.InnerXml) && doc.DocumentElement != null)
            {
                StringBuilder requestBuilder = new StringBuilder();
                requestBuilder.Append("<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchemainstance\">");
                requestBuilder.Append("<soapenv:Body>");
                requestBuilder.Append(String.Format("<{0}", doc.DocumentElement.Name));
                for (int i = 0; i < doc.DocumentElement.Attributes.Count; i++)
                {
                    requestBuilder.Append(String.Format(" {0}=\"{1}\"", doc.DocumentElement.Attributes[i].Name, doc.DocumentElement.Attributes[i].Value));
                }
                requestBuilder.Append(">");
                requestBuilder.Append(doc.DocumentElement.InnerXml);
                requestBuilder.Append(String.Format("</{0}>", doc.DocumentElement.Name));
                requestBuilder.Append("</soapenv:Body>");
                requestBuilder.Append("</soapenv:Envelope>");
                string outputDoc = requestBuilder.ToString();

                // Removes, by exact text, a tns declaration repeated on Zaglavlje and Racun. When
                // an ancestor already declares tns with the same URI, exclusive canonicalization
                // omits the repeat anyway, so the digest is unchanged. Without such an ancestor
                // the reload below throws.
                outputDoc = outputDoc.Replace("<tns:Zaglavlje xmlns:tns=\"http://www.apis-it.hr/fin/2012/types/f73\">",
                    "<tns:Zaglavlje>");
                outputDoc = outputDoc.Replace("<tns:Racun xmlns:tns=\"http://www.apis-it.hr/fin/2012/types/f73\">",
                    "<tns:Racun>");

                try
                {
                    // LoadXml replaces the content of the same object, so the returned doc is the
                    // envelope; a parse failure is traced and rethrown.
                    doc.LoadXml(outputDoc);
                }
                catch (Exception ex)
                {
                    Trace.TraceError($"Greška kod dodavanja SOAP envelop-a: {ex.Message}");
                    throw;
                }
            }
            return doc;
        }

        /// <summary>
        /// Same pipeline as PosaljiRacun for a PoslovniProstorZahtjev, but only the tns-prefixed
        /// empty elements are stripped.
        /// </summary>
        internal XmlDocument PosaljiPoslovniProstor(PoslovniProstorZahtjev ppt, string cn, string cp)
        {
            string offXML = "";
            try
            {
                offXML = ppt.Serialize();
                offXML = offXML.Replace("<tns:Pdv />", "");
                offXML = offXML.Replace("<tns:Pnp />", "");
                offXML = offXML.Replace("<tns:OstaliPor />", "");
                offXML = offXML.Replace("<tns:Naknade />", "");
            }
            catch (Exception)
            {
                throw;
            }

            XmlDocument doc = new XmlDocument();
            XmlDocument response = null;
            doc.LoadXml(offXML);
            if (!String.IsNullOrEmpty(doc.InnerXml))
            {
                X509Certificate2 certificate = FiskSecurity.FetchCertificate(cn, cp);
                if (certificate != null)
                {
                    if (certificate.NotAfter <= DateTime.Now || certificate.NotBefore >= DateTime.Now)
                    {
                        FiskException fex = new FiskException($"Certifikat '{cn}' je istekao ili još nije stupio na snagu.");
                        fex.AddError(ErrorCodes.InvalidSignature, $"Certifikat '{cn}' je istekao ili još nije stupio na snagu.");
                        throw fex;
                    }

                    doc = Sign(doc, certificate);
                    response = Send(doc);
                }

            }

            return response;
        }

        /// <summary>
        /// Sends an EchoStructure's XML unsigned: it is only wrapped in the SOAP envelope and
        /// logged before and after wrapping. Returns null only when the document ends up empty.
        /// </summary>
        internal XmlDocument PosaljiEcho(EchoStructure es)
        {
            string offXML = "";
            try
            {
                offXML = es.GetXML();
                offXML = offXML.Replace("<tns:Pdv />", "");
                offXML = offXML.Replace("<tns:Pnp />", "");
                offXML = offXML.Replace("<tns:OstaliPor />", "");
                offXML = offXML.Replace("<tns:Naknade />", "");
            }
            catch (Exception)
            {
                throw;
            }

            XmlDocument doc = new XmlDocument();
            XmlDocument response = null;
            Program.DebugLines.Add(String.Format("DEBUG0013 ({2:HH.mm.ss}): Send XML begin{0}{1}{0}DEBUG0013 ({2:HH.mm.ss}): Send XML end", Environment.NewLine, offXML, DateTime.Now));
            // Malformed XML throws here and propagates before anything is sent.
            doc.LoadXml(offXML);

            AddSoapEnvelope(ref doc); //no signing

            Program.DebugLines.Add(String.Format("DEBUG0014 ({2:HH.mm.ss}): Send SOAP begin{0}{1}{0}DEBUG0014 ({2:HH.mm.ss}): Send SOAP end", Environment.NewLine, doc.OuterXml, DateTime.Now));
            if (!String.IsNullOrEmpty(doc.InnerXml))
            {
                response = Send(doc);
            }

            return response;
        }

        /// <summary>
        /// The same SOAP wrapping and namespace clean-up as the second half of Sign. The change
        /// happens in place through LoadXml, and a null, empty or rootless document is left
        /// untouched.
        /// </summary>
        private void AddSoapEnvelope(ref XmlDocument doc)
        {
            if (doc != null && !String.IsNullOrEmpty(doc.InnerXml) && doc.DocumentElement != null)
            {
                StringBuilder requestBuilder = new StringBuilder();
                requestBuilder.Append("<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchemainstance\">");
                requestBuilder.Append("<soapenv:Body>");
                requestBuilder.Append(String.Format("<{0}", doc.DocumentElement.Name));
                for (int i = 0; i < doc.DocumentElement.Attributes.Count; i++)
                {
                    requestBuilder.Append(String.Format(" {0}=\"{1}\"", doc.DocumentElement.Attributes[i].Name, doc.DocumentElement.Attributes[i].Value));
                }
                requestBuilder.Append(">");
                requestBuilder.Append(doc.DocumentElement.InnerXml);
                requestBuilder.Append(String.Format("</{0}>", doc.DocumentElement.Name));
                requestBuilder.Append("</soapenv:Body>");
                requestBuilder.Append("</soapenv:Envelope>");
                string outputDoc = requestBuilder.ToString();

                outputDoc = outputDoc.Replace("<tns:Zaglavlje xmlns:tns=\"http://www.apis-it.hr/fin/2012/types/f73\">",
                    "<tns:Zaglavlje>");
                outputDoc = outputDoc.Replace("<tns:Racun xmlns:tns=\"http://www.apis-it.hr/fin/2012/types/f73\">",
                    "<tns:Racun>");

                try
                {
                    doc.LoadXml(outputDoc);
                }
                catch (Exception ex)
                {
                    Trace.TraceError($"Greška kod dodavanja SOAP envelop-a: {ex.Message}");
                    throw;
                }
            }
        }
    }

}
