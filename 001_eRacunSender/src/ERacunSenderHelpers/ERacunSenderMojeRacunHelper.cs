/*
 * Sends, resends, queries and receives e-invoices by posting JSON to a web service over HTTP. Each
 * method rewrites the configured Send endpoint in paramList.URL to pick its operation, builds a
 * flat JSON object of credentials plus operation fields, posts it as UTF-8 and reads the whole
 * reply as one string. A reply with a non-empty error field, or with a Status of error, is logged
 * and turned into UnknownError. Otherwise SendInvoice stores the returned id through the base
 * class, while GetInvoiceStatus and ReceiveInvoices save the raw reply to paramList.FileName.
 * Exceptions raised inside each request block are logged and reported as UnknownError instead of
 * being thrown.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Json;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;

using eRacunSender.LogService;
using Newtonsoft.Json;

using eRacunSender.Models;

namespace eRacunSender.ERacunSenderHelpers
{
    /// <summary>
    /// Overrides the base operations so that all four calls go to the service. SendInvoice relies
    /// on base.SendInvoice having run first, because that call sets the private result path used by
    /// WriteSendInvoiceResponse.
    /// </summary>
    public class ERacunSenderMojeRacunHelper: ERacunSenderHelper
    {
        /// <summary>
        /// Only passes the log on to the base class, which keeps it in the protected log field used
        /// by every method here.
        /// </summary>
        public ERacunSenderMojeRacunHelper(IERacunSenderLog log) : base(log) { }

        /// <summary>
        /// Certificate validation
        /// </summary>
        private bool ValidateServerCertificate(
        object sender,
        X509Certificate certificate,
        X509Chain chain,
        SslPolicyErrors sslPolicyErrors)
        {
            // Accepts the server certificate only when no chain, name-mismatch or
            // missing-certificate flag is set. Any such flag fails the TLS handshake, so
            // GetRequestStream throws and the catch block returns UnknownError.
            return sslPolicyErrors == SslPolicyErrors.None;
        }


        /// <summary>
        /// MyRacun ResendInvoice call
        /// 
        /// Can only call service with JSON request parameters (enveloping InvoiceID parameter with request XML).
        /// </summary>
        /// <param name="paramList">Parameter list for ResendInvoice service.</param>
        /// <returns>Exit code for command execution.</returns>
        public override int ResendInvoice(ERacunSenderParamList paramList)
        {
            // The base implementation only returns InvalidAppCall. Its result is discarded, so the
            // exit code of this method comes from the request below.
            base.ResendInvoice(paramList);

            log.LogInfoMessage("Resending invoice...");


            // Example: a URL ending in "/api/Send" with InvoiceID 42 becomes "/api/Resend/42".
            // Replace changes every occurrence of "Send", and the result is stored back into
            // paramList.URL, so the caller's object keeps the rewritten URL.
            paramList.URL = paramList.URL.Replace("Send", "Resend" + "/" + paramList.InvoiceID);

            // The same five credential fields (softwareId, id, pass, oib, pj) are built in the
            // same way in all four methods. A change to this set usually has to be repeated in
            // each of them.
            JsonObjectCollection jsonParams = new JsonObjectCollection();
            jsonParams.Add(new JsonStringValue("softwareId", paramList.SoftwareID));
            jsonParams.Add(new JsonStringValue("id", paramList.UserName));
            jsonParams.Add(new JsonStringValue("pass", paramList.Password));
            jsonParams.Add(new JsonStringValue("oib", paramList.OIB));
            jsonParams.Add(new JsonStringValue("pj", paramList.Pj));

            // The JSON text is produced once, and its UTF-8 bytes below determine the
            // Content-Length header.
            string jsonToSend = jsonParams.ToString();


            try
            {
                // Create a request using a URL that can receive a post.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(paramList.URL);

                // Set the Method property of the request to POST.
                request.Method = "POST";
                // Set the ContentType property of the WebRequest.
                request.KeepAlive = true;
                request.ContentType = "application/json;charset=UTF-8";
                // HttpWebRequest.Timeout is in milliseconds, so 120000 is two minutes for the
                // connection and the response. Running out of time throws a WebException, which
                // ends in the catch block.
                request.Timeout = 120000;

                // ContentLength must be the byte count, not the character count. A value
                // containing "š" is one character but two UTF-8 bytes, so the length is taken from
                // postBytes.
                byte[] postBytes = Encoding.UTF8.GetBytes(jsonToSend);
                // Set the ContentLength property of the WebRequest.
                request.ContentLength = postBytes.Length;

                // ServicePointManager holds this callback for the whole process, so it also
                // governs other HttpWebRequest calls. It is attached before GetRequestStream
                // because that call opens the connection and performs the handshake.
                ServicePointManager.ServerCertificateValidationCallback += ValidateServerCertificate;

                Stream reqStream = request.GetRequestStream();
                reqStream.Write(postBytes, 0, postBytes.Length);

                // GetResponse throws a WebException for HTTP error statuses such as 4xx and 5xx.
                // Those replies never reach the JSON checks below and are reported by the catch
                // block instead.
                WebResponse response = request.GetResponse();
                string responseFromServer = null;
                Stream dataStream = response.GetResponseStream();
                // Open the stream using a StreamReader for easy access.  
                if (dataStream != null)
                {
                    using (var sr = new StreamReader(dataStream))
                    // Read the content.
                    {
                        responseFromServer = sr.ReadToEnd();
                        // The cast requires the reply to be a JSON object. A JSON array, or text
                        // that is not JSON, throws here and becomes UnknownError in the catch
                        // block.
                        JsonObjectCollection respColl = (JsonObjectCollection)(new JsonTextParser()).Parse(responseFromServer);
                        string err = "";
                        // A missing key is taken to give null. An error field that is present but
                        // has an empty value leaves err empty and does not count as a failure.
                        if (respColl["error"] != null)
                        {
                            err = respColl["error"].GetValue().ToString();
                        }

                        // Status is compared without regard to case, so "Error" and "ERROR" both
                        // match. When it matches, the Message text, or a fixed fallback text,
                        // replaces anything taken from the error field.
                        if (respColl["Status"] != null)
                        {
                            if (respColl["Status"].GetValue().ToString().ToLower() == "error")
                            {
                                err = "greška: ";
                                if (respColl["Message"] != null)
                                    err = respColl["Message"].GetValue().ToString();
                                else
                                    err = "error occured, but no message field found?!?";
                            }
                        }

                        // Either check can fail the call, but each only sets err, so one log line
                        // and one exit code cover both.
                        if (err != "")
                        {
                            log.LogErrorMessage(paramList.URL + " returned error: " + err);
                            return (int)ERacunExitCode.UnknownError;
                        }


                        log.LogInfoMessage("Data sent!");
                        // Success needs no particular field in the reply, only the absence of both
                        // error signals.
                        return (int)ERacunExitCode.Success;
                    }
                }

                // Reached only when GetResponseStream returned null. Every non-null stream returns
                // from inside the block above.
                log.LogErrorMessage(paramList.URL + " HTTP request returned no data!");
                return (int)ERacunExitCode.UnknownError;
            }

            catch (Exception e)
            {
                // Errors from building the request, from the network, TLS and JSON parsing, and
                // from file writing inside the try all end here. They are logged, not rethrown, so
                // the caller sees only the exit code.
                log.LogErrorMessage("Exception:");
                log.LogErrorMessage(e.Message + (e.InnerException != null ? e.InnerException.Message : ""));
                return (int)ERacunExitCode.UnknownError;
            }



        }


        /// <summary>
        /// MyRacun GetInvoiceStatus call
        /// 
        /// Can only call service with JSON request parameters (enveloping eInvoiceID parameter with request XML).
        /// </summary>
        /// <param name="paramList">Parameter list for GetInvoiceStatus service.</param>
        /// <returns>Exit code for command execution.</returns>
        public override int GetInvoiceStatus(ERacunSenderParamList paramList)
        {
            // Unlike ResendInvoice, this method does not call the base method first.
            log.LogInfoMessage("Getting status...");

            // Example: "/api/Send" with InvoiceID 42 becomes "/api/GetStatus/42". The rewritten
            // value is kept in paramList.URL.
            paramList.URL = paramList.URL.Replace("Send", "GetStatus" + "/" + paramList.InvoiceID);

            // Remove file, in case server returns no data                       
            if (File.Exists(paramList.FileName))
            {
                File.Delete(paramList.FileName);
            }


            // Only credentials are sent in the body. The invoice is identified by the id in the
            // URL path.
            JsonObjectCollection jsonParams = new JsonObjectCollection();
            jsonParams.Add(new JsonStringValue("softwareId", paramList.SoftwareID));
            jsonParams.Add(new JsonStringValue("id", paramList.UserName));
            jsonParams.Add(new JsonStringValue("pass", paramList.Password));
            jsonParams.Add(new JsonStringValue("oib", paramList.OIB));
            jsonParams.Add(new JsonStringValue("pj", paramList.Pj));

            string jsonToSend = jsonParams.ToString();


            try
            {
                // Create a request using a URL that can receive a post.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(paramList.URL);

                // Set the Method property of the request to POST.
                request.Method = "POST";
                // Set the ContentType property of the WebRequest.
                request.KeepAlive = true;
                request.ContentType = "application/json;charset=UTF-8";
                // Two minutes, as for send and resend.
                request.Timeout = 120000;

                byte[] postBytes = Encoding.UTF8.GetBytes(jsonToSend);
                // Set the ContentLength property of the WebRequest.
                request.ContentLength = postBytes.Length;

                ServicePointManager.ServerCertificateValidationCallback += ValidateServerCertificate;

                Stream reqStream = request.GetRequestStream();
                reqStream.Write(postBytes, 0, postBytes.Length);

                WebResponse response = request.GetResponse();
                string responseFromServer = null;
                Stream dataStream = response.GetResponseStream();
                // Open the stream using a StreamReader for easy access.  
                if (dataStream != null)
                {
                    using (var sr = new StreamReader(dataStream))
                    // Read the content.
                    {
                        // The whole reply is buffered as a string before the content-type check,
                        // because both the XML branch and the JSON branch need the full text.
                        responseFromServer = sr.ReadToEnd();
                        // If response is XML, write it to the file
                        if (response.ContentType.Replace(" ", "").ToLower() == "text/xml;charset=utf-8")
                        {
                            // "text/xml; charset=utf-8" in any case, with or without the space.
                            using (var tw = new StreamWriter(paramList.FileName))
                            {
                                tw.Write(responseFromServer);
                            }
                            log.LogInfoMessage("Status data saved to file: " + paramList.FileName);
                            return (int)ERacunExitCode.Success;
                        }

                        // Reached only for replies that are not the XML content type, which must
                        // then be a JSON object.
                        JsonObjectCollection respColl = (JsonObjectCollection)(new JsonTextParser()).Parse(responseFromServer);
                        string err = "";
                        if (respColl["error"] != null)
                        {
                            err = respColl["error"].GetValue().ToString();
                        }

                        if (respColl["Status"] != null)
                        {
                            if (respColl["Status"].GetValue().ToString().ToLower() == "error")
                            {
                                err = "greška: ";
                                if (respColl["Message"] != null)
                                    err = respColl["Message"].GetValue().ToString();
                                else
                                    err = "error occured, but no message field found?!?";
                            }
                        }

                        if (err != "")
                        {
                            log.LogErrorMessage(paramList.URL + " returned error: " + err);
                            return (int)ERacunExitCode.UnknownError;
                        }


                        // A JSON reply with no error is the status data, saved as it came.
                        File.WriteAllText(paramList.FileName, responseFromServer);
                        // None of the error returns above writes paramList.FileName, and the file
                        // was deleted first. After a failed call, no status file from an earlier
                        // run is left behind.
                        log.LogInfoMessage("Status data saved to file: " + paramList.FileName);
                        return (int)ERacunExitCode.Success;
                    }
                }

                log.LogErrorMessage(paramList.URL + " HTTP request returned no data!");
                return (int)ERacunExitCode.UnknownError;
            }

            catch (Exception e)
            {
                log.LogErrorMessage("Exception:");
                log.LogErrorMessage(e.Message + (e.InnerException != null ? e.InnerException.Message : ""));
                return (int)ERacunExitCode.UnknownError;
            }
        }


        /// <summary>
        /// MyRacun ReceiveInvoices call
        /// </summary>
        /// <param name="paramList">Parameter list for ReceiveInvoices service.</param>
        /// <returns>Exit code for command execution.</returns>
        public override int ReceiveInvoices(ERacunSenderParamList paramList)
        {
            // Like GetInvoiceStatus, this method deletes the output file before the request and
            // saves the reply to the same paramList.FileName.
            log.LogInfoMessage("Receiving data...");

            // Example: "/api/Send" becomes "/api/Receive". No invoice id is appended here; the
            // selection comes from the body fields below.
            paramList.URL = paramList.URL.Replace("Send", "Receive");

            // Remove file, in case server returns no data                        
            if (File.Exists(paramList.FileName))
            {
                File.Delete(paramList.FileName);
            }


            JsonObjectCollection jsonParams = new JsonObjectCollection();
            jsonParams.Add(new JsonStringValue("softwareId", paramList.SoftwareID));
            jsonParams.Add(new JsonStringValue("id", paramList.UserName));
            jsonParams.Add(new JsonStringValue("pass", paramList.Password));
            jsonParams.Add(new JsonStringValue("oib", paramList.OIB));
            jsonParams.Add(new JsonStringValue("pj", paramList.Pj));
            // Type and Container are sent as given, with no check here, alongside the same
            // credentials as the other calls.
            jsonParams.Add(new JsonStringValue("type", paramList.Type));
            jsonParams.Add(new JsonStringValue("container", paramList.Container));
            // StartDate is joined with a fixed time and a +01:00 offset, so it must hold only the
            // date part. A value that already contains a time would produce an invalid timestamp.
            jsonParams.Add(new JsonStringValue("startdate", paramList.StartDate + "T00:00:00+01:00"));
            // The range covers the whole end day, up to 23:59:59 at the same +01:00 offset, so a
            // start date equal to the end date asks for that one day.
            jsonParams.Add(new JsonStringValue("enddate", paramList.EndDate + "T23:59:59+01:00"));


            string jsonToSend = jsonParams.ToString();


            try
            {
                // Create a request using a URL that can receive a post.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(paramList.URL);

                // Set the Method property of the request to POST.
                request.Method = "POST";
                // Set the ContentType property of the WebRequest.
                request.KeepAlive = true;
                request.ContentType = "application/json;charset=UTF-8";
                // 3000000 milliseconds is fifty minutes, far longer than the two minutes the other
                // calls allow, because a receive reply can hold many documents.
                request.Timeout = 3000000;

                byte[] postBytes = Encoding.UTF8.GetBytes(jsonToSend);
                // Set the ContentLength property of the WebRequest.
                request.ContentLength = postBytes.Length;
                System.Net.ServicePointManager.ServerCertificateValidationCallback += ValidateServerCertificate;

                Stream reqStream = request.GetRequestStream();
                reqStream.Write(postBytes, 0, postBytes.Length);

                WebResponse response = request.GetResponse();
                string responseFromServer = null;
                Stream dataStream = response.GetResponseStream();
                // Open the stream using a StreamReader for easy access.  
                if (dataStream != null)
                {
                    using (var sr = new StreamReader(dataStream))
                    // Read the content.
                    {
                        responseFromServer = sr.ReadToEnd();
                        // If response is XML, write it to the file
                        if (response.ContentType.Replace(" ", "").ToLower() == "text/xml;charset=utf-8")
                        {
                            // XML is accepted here in any case, with or without a space before charset.
                            using (var tw = new StreamWriter(paramList.FileName))
                            {
                                tw.Write(responseFromServer);
                            }
                            log.LogInfoMessage("Status data saved to file: " + paramList.FileName);
                            return (int)ERacunExitCode.Success;
                        }

                        // The same error rules as GetInvoiceStatus apply: a non-empty error field
                        // or a Status of error fails the call and leaves no file behind.
                        JsonObjectCollection respColl = (JsonObjectCollection)(new JsonTextParser()).Parse(responseFromServer);
                        string err = "";
                        if (respColl["error"] != null)
                        {
                            err = respColl["error"].GetValue().ToString();
                        }

                        if (respColl["Status"] != null)
                        {
                            if (respColl["Status"].GetValue().ToString().ToLower() == "error")
                            {
                                err = "greška: ";
                                if (respColl["Message"] != null)
                                    err = respColl["Message"].GetValue().ToString();
                                else
                                    err = "error occured, but no message field found?!?";
                            }
                        }

                        if (err != "")
                        {
                            log.LogErrorMessage(paramList.URL + " returned error: " + err);
                            return (int)ERacunExitCode.UnknownError;
                        }

                        // WriteAllText replaces any existing file. JSON replies are saved as
                        // received, without reformatting.
                        File.WriteAllText(paramList.FileName, responseFromServer);
                        log.LogInfoMessage("Status data saved to file: " + paramList.FileName);
                        return (int)ERacunExitCode.Success;
                    }
                }

                log.LogErrorMessage(paramList.URL + " HTTP request returned no data!");
                return (int)ERacunExitCode.UnknownError;
            }

            catch (Exception e)
            {
                log.LogErrorMessage("Exception:");
                log.LogErrorMessage(e.Message + (e.InnerException != null ? e.InnerException.Message : ""));
                return (int)ERacunExitCode.UnknownError;
            }

        }


        /// <summary>
        /// MyRacun SendInvoice call.
        /// 
        /// Can only call service with JSON request parameters (enveloping XML).
        /// </summary>
        /// <param name="paramList">Parameter list for SendInvoice service.</param>
        /// <returns>Exit code for command execution.</returns>
        public override int SendInvoice(ERacunSenderParamList paramList)
        {
            // The base call throws if the invoice file does not exist. Because this call is
            // outside the try, that exception reaches the caller instead of becoming an exit code.
            // The base call also sets the .result path that WriteSendInvoiceResponse writes to
            // later.
            base.SendInvoice(paramList);

            // The whole invoice is read as text and sent as the string value of the "file" field,
            // not as a separate upload.
            string fileContent = File.ReadAllText(paramList.FileName);

            JsonObjectCollection jsonParams = new JsonObjectCollection();
            jsonParams.Add(new JsonStringValue("softwareId", paramList.SoftwareID));
            jsonParams.Add(new JsonStringValue("id", paramList.UserName));
            jsonParams.Add(new JsonStringValue("pass", paramList.Password));
            jsonParams.Add(new JsonStringValue("oib", paramList.OIB));
            jsonParams.Add(new JsonStringValue("pj", paramList.Pj));
            // HIR is sent as a string under the key HighImportanceReceive.
            jsonParams.Add(new JsonStringValue("HighImportanceReceive", paramList.HIR));
            jsonParams.Add(new JsonStringValue("file", fileContent));

            string jsonToSend = jsonParams.ToString();


             try
            {
                // Create a request using a URL that can receive a post.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(paramList.URL);

                // Set the Method property of the request to POST.
                request.Method = "POST";
                // Set the ContentType property of the WebRequest.
                request.KeepAlive = true;
                request.ContentType = "application/json;charset=UTF-8";
                request.Timeout = 120000;

                byte[] postBytes = Encoding.UTF8.GetBytes(jsonToSend);
                // Set the ContentLength property of the WebRequest.
                request.ContentLength = postBytes.Length;

                ServicePointManager.ServerCertificateValidationCallback += ValidateServerCertificate;

                Stream reqStream = request.GetRequestStream();
                reqStream.Write(postBytes, 0, postBytes.Length);

                WebResponse response = request.GetResponse();
                string responseFromServer = null;
                Stream dataStream = response.GetResponseStream();
                // Open the stream using a StreamReader for easy access.  
                if (dataStream != null)
                {
                    using (var sr = new StreamReader(dataStream))
                    // Read the content.
                    {
                        responseFromServer = sr.ReadToEnd();
                        // A reply that is not a JSON object throws here and becomes UnknownError
                        // in the catch block.
                        JsonObjectCollection respColl = (JsonObjectCollection)(new JsonTextParser()).Parse(responseFromServer);
                        
                        string err = "";
                        // Unlike the other operations, a non-empty error field returns at once,
                        // before Status is looked at.
                        if (respColl["error"] != null)
                        {
                            err = respColl["error"].GetValue().ToString();
                            if (err != "")
                            {
                                log.LogErrorMessage(paramList.URL + " returned error: " + err);
                                return (int)ERacunExitCode.UnknownError;
                            }
                        }

                        // A Status of error, in any case, fails the send even when no error field
                        // was present.
                        if (respColl["Status"] != null)
                        {
                            if (respColl["Status"].GetValue().ToString().ToLower() == "error")
                            {
                                err = "greška: ";
                                if (respColl["Message"] != null)
                                    err = respColl["Message"].GetValue().ToString();
                                else
                                    err = "error occured, but no message field found?!?";

                                log.LogErrorMessage(paramList.URL + " returned error: " + err);

                                return (int)ERacunExitCode.UnknownError;
                            }
                        }

                        // A reply with no error signal still fails unless it carries an "id"
                        // field, because that id is the only result this call keeps.
                        if (respColl["id"] == null)
                        {
                            err = "Error. No \"id\" field found in json result!";
                            log.LogErrorMessage(paramList.URL + " returned error: " + err);
                            return (int)ERacunExitCode.UnknownError;
                        }

                        if (err != "")
                        {
                            log.LogErrorMessage(paramList.URL + " returned error: " + err);
                            return (int)ERacunExitCode.UnknownError;
                        }
                        // The id is written through the base class to the invoice path plus
                        // ".result", replacing any earlier content. Example: sending "inv.xml"
                        // leaves the id in "inv.xml.result".
                        WriteSendInvoiceResponse(respColl["id"].GetValue().ToString());
                        return (int)ERacunExitCode.Success;
                    }
                }

                // Reached only when GetResponseStream returned null.
                log.LogErrorMessage(paramList.URL + " HTTP request returned no data!");
                return (int)ERacunExitCode.UnknownError;
            }

            catch (Exception e)
            {
                // Exceptions from the network, TLS, parsing or writing the result file are logged
                // here and reported as UnknownError.
                log.LogErrorMessage("Exception:");
                log.LogErrorMessage(e.Message + (e.InnerException != null ? e.InnerException.Message : ""));
                return (int)ERacunExitCode.UnknownError;
            }

        }


    }
}
