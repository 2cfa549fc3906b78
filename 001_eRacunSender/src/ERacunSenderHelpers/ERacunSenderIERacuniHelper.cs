/*
 * Sends one invoice file to an HTTP JSON endpoint and turns the outcome into a numeric exit code;
 * resending, status queries and receiving only log a message and return the NotImplemented code.
 * SendInvoice reads the file, Base64-encodes it into a JSON body and POSTs it with Basic
 * credentials plus OIB and TOKEN headers. On success it takes the importId from the JSON reply and
 * passes it lowercased to the inherited WriteSendInvoiceResponse. Any failure is logged through
 * the injected log and returns the Error code instead of throwing.
 */
using eRacunSender.LogService;
using eRacunSender.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Text;

namespace eRacunSender.ERacunSenderHelpers
{
    public class ERacunSenderIERacuniHelper : ERacunSenderHelper
    {
        public ERacunSenderIERacuniHelper(IERacunSenderLog log)
            : base(log)
        {

        }

        /// <summary>
        /// Validate the server certificate.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="certificate">The certificate.</param>
        /// <param name="chain">The certificate chain.</param>
        /// <param name="sslPolicyErrors">The SSL policy errors.</param>
        /// <returns>
        ///   <c>true</c> if [is valid server certificate] [the specified certificate]; otherwise, <c>false</c>.
        /// </returns>
        private bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // The certificate is accepted only when the TLS handshake reported no policy errors,
            // so a name mismatch or an untrusted chain rejects it.
            return sslPolicyErrors == SslPolicyErrors.None;
        }


        /// <summary>
        /// This and the next two overrides return a code rather than throwing, so callers must
        /// check the returned value.
        /// </summary>
        public override int ResendInvoice(ERacunSenderParamList paramList)
        {
            log.LogInfoMessage("IE računi - Not implemented");
            return (int)(ERacunSenderIERacuniExitCodes.NotImplemented);
        }

        public override int GetInvoiceStatus(ERacunSenderParamList paramList)
        {
            log.LogInfoMessage("Getting status...Nop, preko druge aplikacije");
            return (int)(ERacunSenderIERacuniExitCodes.NotImplemented);
        }

        public override int ReceiveInvoices(ERacunSenderParamList paramList)
        {
            log.LogInfoMessage("Must implement in future...");
            return (int)(ERacunSenderIERacuniExitCodes.NotImplemented);
        }

        public override int SendInvoice(ERacunSenderParamList paramList)
        {
            // This starts empty, so a reply without importId still reaches the success path and
            // writes an empty id.
            string ImportId = "";
            try
            {
                // The base step runs first and its return value is discarded; only an exception
                // from it stops the send, and that exception is caught below as Error.
                base.SendInvoice(paramList);

                string URL = paramList.URL;
                string OIB = paramList.OIB;
                string Password = paramList.Password; //API KEY
                string ApiUser = paramList.ApiUser;
                string ApiPass = paramList.ApiPass;
                string fileContent = File.ReadAllText(paramList.FileName);
                // The file text is re-encoded as UTF-8 before Base64, e.g. content "<a/>" becomes
                // "PGEvPg==".
                string encUBL = Convert.ToBase64String(Encoding.UTF8.GetBytes(fileContent));
                string docType = paramList.DocType;

                // This is the HTTP Basic scheme: user "a" and password "b" give "a:b", which
                // encodes to "YTpi".
                string serviceCredentials = Convert.ToBase64String(
                    ASCIIEncoding.ASCII.GetBytes(ApiUser + ":" + ApiPass));

                // setup web request
                var webRequest = (HttpWebRequest)WebRequest.Create(URL);
                webRequest.Method = "POST";
                webRequest.ContentType = "application/json";
                webRequest.Headers.Add("Authorization", "Basic " + serviceCredentials);
                webRequest.Headers.Add("OIB", OIB);
                webRequest.Headers.Add("TOKEN", Password);

                // The body has the form {"type": docType, "document": encUBL}.
                var dataString = JsonConvert.SerializeObject(new
                {
                    type = docType,
                    document = encUBL
                }); 

                byte[] data = Encoding.UTF8.GetBytes(dataString);
                // The body must be written before GetResponse, which sends the request and throws
                // WebException for a non-success HTTP status.
                webRequest.GetRequestStream().Write(data, 0, data.Length);
                using (var streamReader = new StreamReader(webRequest.GetResponse().GetResponseStream(), Encoding.UTF8))
                {
                    string responseString;
                    responseString = streamReader.ReadToEnd();
                    var responseObject = JObject.Parse(responseString);
                    // The JObject indexer yields null for a missing key, so the id stays empty in
                    // that case.
                    if (responseObject["importId"] != null)
                    {
                        ImportId = responseObject["importId"].ToString();
                    }
                }
            }

            catch (WebException e)
            {
                // e.Response is null when no HTTP reply arrived, for example on a connection
                // failure; in that case only the exception message is logged.
                using (WebResponse response = e.Response)
                {
                    HttpWebResponse httpResponse = (HttpWebResponse)response;

                    if (response != null)
                    {
                        using (Stream data = response.GetResponseStream())
                        {
                            if (data != null)
                            {
                                using (var reader = new StreamReader(data))
                                {
                                    string text = reader.ReadToEnd();
                                    log.LogErrorMessage("Greška:" + text);
                                }
                            }
                        }
                    }
                    else
                    {
                        log.LogErrorMessage("Greška:" + e.Message);
                    }
                }
                return (int)(ERacunSenderIERacuniExitCodes.Error);
            }
            catch (System.Exception e)
            {
                // The null-conditional adds the inner exception's message only when one exists.
                log.LogErrorMessage("Greška:" + e.Message + e.InnerException?.Message);
                return (int)(ERacunSenderIERacuniExitCodes.Error);
            }
            // This is reached only when the try block completed; the id is lowercased, e.g.
            // "ABC-1" becomes "abc-1".
            WriteSendInvoiceResponse(ImportId.ToLower());
            return (int)(ERacunSenderIERacuniExitCodes.OK);
        }


    }
}
