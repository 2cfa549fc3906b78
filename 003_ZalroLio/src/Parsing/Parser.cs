/*
 * Converts between request objects and the separator-delimited text messages of a payment terminal
 * link, and adds or checks a MAC on each message. EncodeRequest writes a fixed sequence of fields
 * and fills only those that belong to the given two-character transaction type. It then appends a
 * Base64 MAC made with the key given to the constructor. DecodeResponse walks a reply from left to
 * right, cutting each field off the front and storing it on a response object chosen by the
 * reply's type code. It then recomputes the MAC over the consumed text and rejects the reply if
 * the two differ. Both directions share the separator character and the key, and every failure
 * other than a MAC mismatch is rethrown as FormatException.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using ZalroLio.Data.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Text;

namespace ZalroLio.Parsing
{
    /// <summary>
    /// Holds only the MAC key and the logger. Each call builds its own strings and its own
    /// EncryptionService, so calls on one instance share no message state.
    /// </summary>
    public class Parser : IParser
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Field delimiter, the character with code 28, used both when writing requests and when
        /// splitting replies.
        /// </summary>
        private const char SEPARATOR = (char)28;
        /// <summary>
        /// Key handed to EncryptionService both for computing outgoing MACs and for checking
        /// incoming ones. It is set once in the constructor and not changed afterwards.
        /// </summary>
        private string MACkey;

        public Parser(string MACkey)
        {
            this.MACkey = MACkey;
        }

        /// <summary>
        /// Parses a reply strictly by position: after each field slot the code skips exactly one
        /// separator with Substring(1), even for transaction types that do not carry that field. A
        /// field outside the current type's list must therefore be empty, or its text shifts every
        /// later field. Running out of text, a non-numeric count or a bad amount raises an
        /// exception that becomes a FormatException. A MAC mismatch surfaces as SecurityException.
        /// </summary>
        public BaseResponse DecodeResponse(string reply)
        {
            try
            {
                // The raw reply, MAC included, goes to the Trace log before any parsing.
                logger.Trace(reply);

                string systId = "";
                string responseType = "";

                // Keeps the untouched reply, because the MAC check needs the exact received text
                // while reply is cut down as fields are consumed.
                string messageForHMAC = reply;

                // The system id is the text before the first separator. The next two lines drop it
                // and then the separator itself.
                systId = reply.TakeUntil(SEPARATOR);
                reply = reply.SubstringFrom(SEPARATOR);
                reply = reply.Substring(1);

                // The type code is exactly two characters with no separator after it, so it is
                // read by count, not by searching for a separator.
                responseType = reply.Take(2 /* 2 Chars */ );
                reply = reply.Substring(2);

                // The readable name only affects this log line; parsing continues whatever the
                // code is.
                logger.Info("Response type: " + responseType + " - " + this.GetTransactionTypeName(responseType));

                // The type code picks the concrete response object. Every later field is stored on
                // it by property name through SetValue.
                var response = BaseResponse.GetResponseType(responseType);

                response.TransactionType = responseType;
                response.SystemId = systId;

                // Each field guard carries its own list of type codes, and a field is read only
                // when the current type is in that list, so the lists differ from field to field.
                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "08" }.Contains(responseType))
                {
                    // For these types two fixed two-digit counts follow the type code directly.
                    // int.Parse turns "03" into 3, and a non-digit pair fails the whole decode.
                    response.SetValue("NumberOfInstallments", int.Parse(reply.Take(2 /* 2 Chars */ )));
                    reply = reply.Substring(2);
                }

                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "08" }.Contains(responseType))
                {
                    // The second two-digit count is read the same way. For other types neither
                    // count is present, and TerminalId starts right after the type code.
                    response.SetValue("NumberOfPostdatedMonths", int.Parse(reply.Take(2 /* 2 Chars */ )));
                    reply = reply.Substring(2);
                }

                response.SetValue("TerminalId", reply.TakeUntil(SEPARATOR));
                reply = reply.SubstringFrom(SEPARATOR);
                reply = reply.Substring(1);

                // BatchNumber is a fixed three characters and is kept as text, so leading zeros
                // stay. ResponseCode starts right after it with no separator in between.
                response.SetValue("BatchNumber", reply.Take(3 /* 3 Chars */ ));
                reply = reply.Substring(3);

                response.SetValue("ResponseCode", reply.TakeUntil(SEPARATOR));
                reply = reply.SubstringFrom(SEPARATOR);
                reply = reply.Substring(1);

                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "07", "08" }.Contains(responseType))
                {
                    // Amounts arrive as digits with V standing for the decimal point and an S
                    // marker that is dropped, so "S12V50" becomes 12.50. InvariantCulture keeps
                    // the parse independent of the machine's locale.
                    response.SetValue("OriginalAmount", decimal.Parse(reply.TakeUntil(SEPARATOR).Replace("S", "").Replace("V", "."), CultureInfo.InvariantCulture));
                    reply = reply.SubstringFrom(SEPARATOR);
                }

                // Shares its slot with OriginalAmount: the two type lists do not overlap, and the
                // single separator skip below serves both.
                if (new[] { "10", "12" }.Contains(responseType))
                {
                    response.SetValue("BatchTotalNetAmount", decimal.Parse(reply.TakeUntil(SEPARATOR).Replace("S", "").Replace("V", "."), CultureInfo.InvariantCulture));
                    reply = reply.SubstringFrom(SEPARATOR);
                }


                // Skips the separator that ends the amount slot. For types in neither list the
                // slot is expected to be empty.
                reply = reply.Substring(1);

                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "08" }.Contains(responseType))
                {
                    // One-character flag; only "1" gives true, and any other character gives
                    // false.
                    response.SetValue("WithRedemption", reply.Take(1 /* 1 Chars */ ) == "1");
                    reply = reply.Substring(1);
                }

                reply = reply.Substring(1);

                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "08" }.Contains(responseType))
                {
                    // As with OriginalAmount, the "S" marker is stripped.
                    response.SetValue("ModifiedAmount", decimal.Parse(reply.TakeUntil(SEPARATOR).Replace("S", "").Replace("V", "."), CultureInfo.InvariantCulture));
                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "08" }.Contains(responseType))
                {
                    response.SetValue("RetrievalReferenceNumber", reply.TakeUntil(SEPARATOR));
                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "08" }.Contains(responseType))
                {
                    response.SetValue("TransactionReceiptNumber", reply.TakeUntil(SEPARATOR));
                    reply = reply.SubstringFrom(SEPARATOR);
                }

                // TransactionReceiptNumber and BatchTotalCounter share one slot, like the two
                // amounts above, with one separator skip after them.
                if (new[] { "10", "12" }.Contains(responseType))
                {
                    response.SetValue("BatchTotalCounter", reply.TakeUntil(SEPARATOR));
                    reply = reply.SubstringFrom(SEPARATOR);
                }


                reply = reply.Substring(1);

                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06", "08" }.Contains(responseType))
                {
                    response.SetValue("AuthCode", reply.TakeUntil(SEPARATOR));
                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                // AccountNumber and ExpirationDate are also read for type 07, unlike
                // CardholderName just after.
                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "07", "08" }.Contains(responseType))
                {
                    response.SetValue("AccountNumber", reply.TakeUntil(SEPARATOR));
                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "07", "08" }.Contains(responseType))
                {
                    response.SetValue("ExpirationDate", reply.TakeUntil(SEPARATOR));
                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "08" }.Contains(responseType))
                {
                    response.SetValue("CardholderName", reply.TakeUntil(SEPARATOR));
                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                //DCC
                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "08" }.Contains(responseType))
                {
                    var dccTransactionAmount = reply.TakeUntil(SEPARATOR);

                    // A blank DCC amount is allowed and simply sets nothing on the response.
                    if (dccTransactionAmount != "")
                    {
                        // Only V is replaced by a point here, so "150V75" gives 150.75.
                        response.SetValue("DCCTransactionAmount", decimal.Parse(dccTransactionAmount.Replace("V", "."), CultureInfo.InvariantCulture));
                    }

                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "08" }.Contains(responseType))
                {
                    response.SetValue("DCCCurrency", reply.TakeUntil(SEPARATOR));
                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                //DCC
                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "08" }.Contains(responseType))
                {
                    var dccExchangeRateWithMarkup = reply.TakeUntil(SEPARATOR);

                    if (dccExchangeRateWithMarkup != "")
                    {
                        // Rate and markup are converted to double, not decimal, with the same
                        // V-to-point rule. An empty field is skipped, as with the DCC amount.
                        response.SetValue("DCCExchangeRateWithMarkup", System.Convert.ToDouble(dccExchangeRateWithMarkup.Replace("V", "."), CultureInfo.InvariantCulture));
                    }
                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                //DCC
                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "08" }.Contains(responseType))
                {
                    var dccMarkupPercentage = reply.TakeUntil(SEPARATOR);

                    if (dccMarkupPercentage != "")
                    {
                        response.SetValue("DCCMarkupPercentage", System.Convert.ToDouble(dccMarkupPercentage.Replace("V", "."), CultureInfo.InvariantCulture));
                    }
                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                //DCC
                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "08" }.Contains(responseType))
                {
                    response.SetValue("DCCExchangeRateDate", reply.TakeUntil(SEPARATOR));
                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                // ResponseTextMessage and OriginalResponseCode are also read for type 10, the
                // batch close.
                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "08", "10" }.Contains(responseType))
                {
                    response.SetValue("ResponseTextMessage", reply.TakeUntil(SEPARATOR));
                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "08" }.Contains(responseType))
                {
                    response.SetValue("CardProductName", reply.TakeUntil(SEPARATOR));
                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "08", "10" }.Contains(responseType))
                {
                    response.SetValue("OriginalResponseCode", reply.TakeUntil(SEPARATOR));
                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                //INFO
                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "08" }.Contains(responseType))
                {
                    string InstallmentDate = reply.TakeUntil(SEPARATOR);
                    // Blank or whitespace-only dates are skipped. Otherwise the text must match
                    // ddMMyy exactly, two digits each for day, month and year, or ParseExact
                    // throws and the decode fails.
                    if (!string.IsNullOrWhiteSpace(InstallmentDate))
                    {
                        response.SetValue("FirstInstallmentDate", DateTime.ParseExact(InstallmentDate, "ddMMyy", CultureInfo.InvariantCulture));
                    }

                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                //INFO
                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "08" }.Contains(responseType))
                {
                    var NetAmount = reply.TakeUntil(SEPARATOR);
                    if (NetAmount != "")
                    {
                        // Parsed like the DCC amount; an empty field leaves NetAmount unset.
                        response.SetValue("NetAmount", decimal.Parse(NetAmount.Replace("V", "."), CultureInfo.InvariantCulture));
                    }

                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                // Collects three consecutive fields into one receipt text, matching the way
                // EncodeRequest splits ReceiptContent into pieces of at most 999 characters.
                string returnPart = "";

                //INFO
                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "07", "08",
                    "10", "12",
                    "22", "30" }.Contains(responseType))
                {
                    returnPart += reply.TakeUntil(SEPARATOR);
                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                //INFO
                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "07", "08",
                    "10", "12",
                    "22", "30" }.Contains(responseType))
                {
                    returnPart += reply.TakeUntil(SEPARATOR);
                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                //INFO
                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "07", "08",
                    "10", "12",
                    "22", "30",}.Contains(responseType))
                {
                    returnPart += reply.TakeUntil(SEPARATOR);
                    // Stored only after the third piece is appended, so the ticket is the
                    // concatenation of all three. Types outside these lists store nothing.
                    response.SetValue("TransactionReceiptTicket", returnPart);
                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                if (new[] { "10", "22" }.Contains(responseType))
                {
                    response.SetValue("BatchStatus", reply.TakeUntil(SEPARATOR));
                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "07", "08",
                    "10", "12" }.Contains(responseType))
                {
                    response.SetValue("CurrencyCode", reply.TakeUntil(SEPARATOR));
                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                if (new[] { "00", "01",
                    "02", "03",
                    "04", "05",
                    "06", "07",
                    "08" }.Contains(responseType))
                {
                    // IINBIN is the only field whose type list includes 05.
                    response.SetValue("IINBIN", reply.TakeUntil(SEPARATOR));
                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                if (new[] { "21" }.Contains(responseType))
                {
                    response.SetValue("SystemIdQuery", reply.TakeUntil(SEPARATOR));
                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                if (new[] { "06" }.Contains(responseType))
                {
                    // Parsed as an integer only for type 06; an empty field there fails int.Parse
                    // and the whole decode.
                    response.SetValue("InstallmentType", int.Parse(reply.TakeUntil(SEPARATOR)));
                    reply = reply.SubstringFrom(SEPARATOR);
                }

                reply = reply.Substring(1);

                // These last four fields are stored for every type, with no type check, and always
                // as text.
                response.SetValue("AcquirerShortName", reply.TakeUntil(SEPARATOR));
                reply = reply.SubstringFrom(SEPARATOR);

                reply = reply.Substring(1);

                response.SetValue("MasterLoyaltyNo", reply.TakeUntil(SEPARATOR));
                reply = reply.SubstringFrom(SEPARATOR);

                reply = reply.Substring(1);

                response.SetValue("CustomField1", reply.TakeUntil(SEPARATOR));
                reply = reply.SubstringFrom(SEPARATOR);

                reply = reply.Substring(1);

                response.SetValue("CustomField2", reply.TakeUntil(SEPARATOR));
                reply = reply.SubstringFrom(SEPARATOR);

                reply = reply.Substring(1);


                //HMAC
                var HMAC = reply.TakeUntil(SEPARATOR);
                // The MAC is computed over the original reply with the unread remainder (the MAC
                // and what follows it) removed. That leaves every field and separator before the
                // MAC, encoded as ISO-8859-2 bytes. This matches EncodeRequest, which hashes all
                // fields and their separators before appending its MAC.
                var calculatedHMAC = new EncryptionService(MACkey).EncryptToBase64(Encoding.GetEncoding("ISO-8859-2").GetBytes(messageForHMAC.Replace(reply, "")));
                logger.Trace("Received MAC: " + HMAC);
                logger.Trace("Calculated MAC: " + calculatedHMAC);

                // The Base64 strings are compared as exact text, and a mismatch throws before
                // anything is logged or returned.
                if (HMAC != calculatedHMAC)
                {
                    throw new SecurityException("HMAC is not correct");
                }

                reply = reply.Substring(1);


                // The card's account number, expiry date and holder's name stay out of the log.
                var logged = JObject.FromObject(response);
                // Removing these by name affects only the logged copy; the returned response still
                // holds the card values.
                foreach (var cardField in new[] { "AccountNumber", "ExpirationDate", "CardholderName" })
                    logged.Remove(cardField);
                logger.Info(logged.ToString(Formatting.Indented));



                return response;
            }
            catch (SecurityException ex)
            {
                // Caught separately so that a MAC failure reaches the caller as SecurityException
                // instead of being wrapped by the general handler below.
                throw ex;
            }
            catch (Exception ex)
            {
                // Every other failure, such as a reply too short for Substring or an unparsable
                // number or date, becomes a FormatException that keeps the cause as
                // InnerException.
                throw new FormatException("Error decoding response", ex);
            }
        }

        /// <summary>
        /// Builds a reply in the same positional layout that DecodeResponse expects back: every
        /// separator is written for every type, and only the contents depend on transactionType.
        /// The casts assume the listed properties exist with those types for the given transaction;
        /// a missing or mistyped value ends in a FormatException.
        /// </summary>
        public string EncodeRequest(object input, string transactionType)
        {
            try
            {
                // The whole input object is serialized to the Info log before encoding begins.
                logger.Info(JsonConvert.SerializeObject(input, Formatting.Indented));

                string returnValue = "";
                // Null-conditional calls write nothing for a missing value, so the field is sent
                // empty but its separator is still written.
                returnValue += input.GetValue("SystemId")?.ToString();
                returnValue += SEPARATOR;
                returnValue += transactionType;
                returnValue += SEPARATOR;

                // Amount is written with two decimals and V in place of the point: 12.5 becomes
                // "12.50" and then "12V50".
                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "08", "13" }.Contains(transactionType))
                    returnValue += ((decimal)input.GetValue("Amount")).ToString("F", CultureInfo.InvariantCulture).Replace(".", "V");

                returnValue += SEPARATOR;

                // These separators stand for fields that requests always leave empty. Removing one
                // would shift every later field.
                returnValue += SEPARATOR;
                returnValue += SEPARATOR;

                returnValue += SEPARATOR;

                if (new[] { "04" }.Contains(transactionType))
                    returnValue += input.GetValue("OrigReferenceNumber")?.ToString();

                returnValue += SEPARATOR;

                // AuthCode is sent for types 02, 03 and 04, and OrigReferenceNumber above only for
                // 04.
                if (new[] { "02", "03", "04" }.Contains(transactionType))
                    returnValue += input.GetValue("AuthCode")?.ToString();

                returnValue += SEPARATOR;
                returnValue += SEPARATOR;

                if (new[] { "00", "01",
                    "02", "03",
                    "06" }.Contains(transactionType))
                {
                    returnValue += input.GetValue("ContractNumber")?.ToString();
                }
                returnValue += SEPARATOR;
                if (new[] { "00", "01",
                    "02", "03",
                    "06" }.Contains(transactionType))
                {
                    // StartDate must unbox to DateTime. The yyy part of the pattern writes the
                    // year with at least three digits, so a four-digit year comes out in full.
                    returnValue += ((DateTime)input.GetValue("StartDate")).ToString("ddMMyyy");
                }
                returnValue += SEPARATOR;
                if (new[] { "08" }.Contains(transactionType))
                    returnValue += input.GetValue("ExtTerminalId")?.ToString();
                returnValue += SEPARATOR;
                if (new[] { "08" }.Contains(transactionType))
                    returnValue += input.GetValue("ExtMerchantId")?.ToString();
                returnValue += SEPARATOR;
                if (new[] { "08" }.Contains(transactionType))
                    returnValue += input.GetValue("ExtReferenceNumber")?.ToString();
                returnValue += SEPARATOR;

                if (new[] { "00", "01",
                    "03",
                    "06", "08", "29" }.Contains(transactionType))
                {
                    // ReceiptContent is spread over three consecutive fields of at most 999
                    // characters each, and text past 2997 characters is not sent. For 2500
                    // characters the pieces are indexes 0–998, 999–1997 and 1998–2499, that is
                    // 999, 999 and 502 characters. For 1500 characters the second piece holds 501
                    // and the third is empty.
                    if (input.GetValue("ReceiptContent") != null)
                    {
                        if (input.GetValue("ReceiptContent").ToString().Length > 999)
                            returnValue += input.GetValue("ReceiptContent").ToString().Substring(0, 999);
                        else
                            returnValue += input.GetValue("ReceiptContent").ToString();
                    }
                }
                returnValue += SEPARATOR;
                if (new[] { "00", "01",
                    "03",
                    "06", "08", "29" }.Contains(transactionType))
                {
                    if (input.GetValue("ReceiptContent") != null)
                    {
                        if (input.GetValue("ReceiptContent").ToString().Length > 999)
                        {
                            // The second piece starts at index 999 and takes 999 characters when
                            // more follow, or the rest of the text otherwise.
                            if (input.GetValue("ReceiptContent").ToString().Length > 1998)
                                returnValue += input.GetValue("ReceiptContent").ToString().Substring(999, 999);
                            else
                                returnValue += input.GetValue("ReceiptContent").ToString().Substring(999);
                        }
                    }
                }
                returnValue += SEPARATOR;
                if (new[] { "00", "01",
                    "03",
                    "06", "08", "29" }.Contains(transactionType))
                {
                    if (input.GetValue("ReceiptContent") != null)
                    {
                        if (input.GetValue("ReceiptContent").ToString().Length > 1998)
                        {
                            // The third piece starts at index 1998; anything from index 2997 on is
                            // cut off.
                            if (input.GetValue("ReceiptContent").ToString().Length > 2997)
                                returnValue += input.GetValue("ReceiptContent").ToString().Substring(1998, 999);
                            else
                                returnValue += input.GetValue("ReceiptContent").ToString().Substring(1998);
                        }
                    }
                }
                returnValue += SEPARATOR;
                // PrepareTicketReceipt must unbox to int. A missing value or another boxed type
                // throws and ends in FormatException.
                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "08" }.Contains(transactionType))
                    returnValue += ((int)input.GetValue("PrepareTicketReceipt")).ToString();
                returnValue += SEPARATOR;
                // Language is zero-padded to two digits, so 5 is written as "05". Currency below
                // is written without padding.
                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06" }.Contains(transactionType))
                    returnValue += ((int)input.GetValue("Language")).ToString("D2");
                returnValue += SEPARATOR;
                if (new[] { "00", "01",
                    "02", "03",
                    "04", "06",
                    "07", "08" }.Contains(transactionType))
                    returnValue += ((int)input.GetValue("Currency")).ToString();
                returnValue += SEPARATOR;
                // Both installment fields are zero-padded to two digits, so 3 installments are
                // written as "03".
                if (new[] { "06" }.Contains(transactionType))
                    returnValue += ((int)input.GetValue("NumberOfInstallments")).ToString("D2");
                returnValue += SEPARATOR;
                if (new[] { "06" }.Contains(transactionType))
                    returnValue += ((int)input.GetValue("InstallmentGracePeriod")).ToString("D2");
                returnValue += SEPARATOR;
                // TipAmount uses the same V-for-point format as Amount.
                if (new[] { "08" }.Contains(transactionType))
                    returnValue += ((decimal)input.GetValue("TipAmount")).ToString("F", CultureInfo.InvariantCulture).Replace(".", "V");
                returnValue += SEPARATOR;
                if (new[] { "03" }.Contains(transactionType))
                    returnValue += input.GetValue("RetrievalReferenceNumber")?.ToString();
                returnValue += SEPARATOR;
                if (new[] { "21" }.Contains(transactionType))
                    returnValue += input.GetValue("SystemIdQuery")?.ToString();
                returnValue += SEPARATOR;
                if (new[] { "06" }.Contains(transactionType))
                    returnValue += ((int)input.GetValue("InstallmentType")).ToString();
                returnValue += SEPARATOR;
                // Written for every type with no null check. A null value makes ToString throw,
                // and the encode ends in FormatException.
                returnValue += input.GetValue("ReceiptTicketFormatTemplate").ToString();
                returnValue += SEPARATOR;
                // The remaining optional text fields write an empty string when absent, which
                // keeps their separators in place.
                returnValue += input.GetValue("InvoiceNumber") == null ? string.Empty : input.GetValue("InvoiceNumber").ToString();
                returnValue += SEPARATOR;
                returnValue += input.GetValue("LocationId") == null ? string.Empty : input.GetValue("LocationId").ToString();
                returnValue += SEPARATOR;
                returnValue += input.GetValue("MemberNumber") == null ? string.Empty : input.GetValue("MemberNumber").ToString();
                returnValue += SEPARATOR;
                // CashBackAmount is written for every transaction type; a request without one (or
                // no request at all) sends 0.
                returnValue += ((input.GetValue("CashBackAmount") as decimal?) ?? 0m).ToString("F", CultureInfo.InvariantCulture).Replace(".", "V");
                returnValue += SEPARATOR;
                returnValue += input.GetValue("CustomField1") == null ? string.Empty : input.GetValue("CustomField1").ToString();
                returnValue += SEPARATOR;
                returnValue += input.GetValue("CustomField2") == null ? string.Empty : input.GetValue("CustomField2").ToString();
                returnValue += SEPARATOR;
                // The MAC covers every character written so far, including the separator after
                // CustomField2, encoded as ISO-8859-2. A final separator closes the message.
                returnValue += new EncryptionService(MACkey).EncryptToBase64(Encoding.GetEncoding("ISO-8859-2").GetBytes(returnValue));
                returnValue += SEPARATOR;

                // The full outgoing text, MAC included, goes to the Trace log.
                logger.Trace(returnValue);


                logger.Info("Request type: " + transactionType + " - " + this.GetTransactionTypeName(transactionType));

                return returnValue;
            }
            catch (Exception ex)
            {
                // Any failure while reading, casting or formatting input values is wrapped as
                // FormatException, with the cause kept as InnerException.
                throw new FormatException("Error encoding request", ex);
            }
        }

        /// <summary>
        /// Maps a two-character type code to a readable name that is used only in log lines. Codes
        /// not in the table, such as "13", give "Unknown". The dictionary is rebuilt on every call.
        /// </summary>
        private string GetTransactionTypeName(string code)
        {
            var list = new Dictionary<string, string> {
                { "00", "Purchase" },
                { "01", "Pre - Authorization" },
                { "02", "Refund" },
                { "03", "Completion or Capture" },
                { "04", "Void" },
                { "05", "Reversal" },
                { "06", "Purchase with Installments" },
                { "07", "Balance Enquiry" },
                { "08", "Purchase with TIP" },
                { "09", "Referral" },
                { "10", "Close Batch - Settlement" },
                { "11", "(FU - Not Supported)" },
                { "12", "Get Totals" },
                { "20", "Login" },
                { "21", "Get System ID Result" },
                { "22", "Info" },
                { "23", "Maintenance - System Menu" },
                { "29", "Print Cash register receipt" },
                { "30", "Print Ticket copy" }
            };

            return list.ContainsKey(code) ? list[code] : "Unknown";
        }
    }
}
