/*
 * Converts between the terminal's separator-delimited text messages and model objects.
 * DecodeResponse walks the reply from left to right, cutting one field at a time off the front of
 * the string and writing it by property name onto a new T. EncodeRequest does the reverse,
 * appending property values and SEPARATOR characters in a fixed order. In both directions the
 * two-character transaction code decides which fields are read or written, while the field
 * positions never change, so the order of steps in each method is the message layout and must not
 * be rearranged.
 */
using Newtonsoft.Json.Linq;
using NLog;
using ZalroLio.Data.Models;
using System;
using System.Globalization;
using System.Linq;

namespace ZalroLio.Parsing
{
    public class OldParser
    {
        /// <summary>
        /// Character 0x1C closes each field in both directions; InvoicePrinter splits receipt lines
        /// on a different character.
        /// </summary>
        private const char SEPARATOR = (char)0x1C;
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Decodes in one forward pass: reply is reassigned after every field, so its start is
        /// always the next unread position. For a code that does not read a given field, the
        /// unconditional Substring(1) consumes only one character, so that field is expected to be
        /// empty in the reply. A reply too short for the layout makes Substring throw
        /// ArgumentOutOfRangeException, and a malformed number or date throws FormatException.
        /// </summary>
        public T DecodeResponse<T>(string reply) where T: class
        {
            logger.Trace(reply);

            // T needs a public parameterless constructor, otherwise CreateInstance throws
            // MissingMethodException; the instance is held as object and filled through SetValue
            // calls keyed by property name.
            object response = Activator.CreateInstance(typeof(T));
            string transactionCode = "";
            response.SetValue("SystemId", reply.TakeUntil(SEPARATOR));
            reply = reply.SubstringFrom(SEPARATOR);
            // Skips one more character so that the transaction code starts at index 0.
            reply = reply.Substring(1);

            // The only dispatch key for the rest of the method; for example "10" skips the
            // installment fields and reads BatchTotalNetAmount instead of OriginalAmount.
            transactionCode = reply.Take(2);
            reply = reply.Substring(2);

            // Installments and postdated months are two fixed-width, two-digit fields with no
            // separator between them, read only for codes 00 to 04 and 06; int.Parse("03") gives
            // 3.
            if ((new string[] { "00", "01", "02", "03", "04", "06" }).Contains(transactionCode))
            {
                response.SetValue("NumberOfInstallments", int.Parse(reply.Take(2)));
                reply = reply.Substring(2);
            }
            if ((new string[] { "00", "01", "02", "03", "04", "06" }).Contains(transactionCode))
            {
                response.SetValue("NumberOfPostdatedMonths", int.Parse(reply.Take(2)));
                reply = reply.Substring(2);
            }
            
            response.SetValue("TerminalId", reply.TakeUntil(SEPARATOR));
            reply = reply.SubstringFrom(SEPARATOR);
            reply = reply.Substring(1);
            // BatchNumber (3 characters) and ResponseCode (2 characters) are fixed width and stay
            // strings, so leading zeros such as "007" are kept.
            response.SetValue("BatchNumber", reply.Take(3));
            reply = reply.Substring(3);
            response.SetValue("ResponseCode", reply.Take(2));
            reply = reply.Substring(2);
            reply = reply.Substring(1); // For Reserved

            // Amounts mark the decimal point with 'V', and here the 'S' characters are also
            // removed. For example "S12V50" parses as 12.50 in any culture.
            if ((new string[] { "00", "01", "02", "03", "04", "06", "07" }).Contains(transactionCode))
            {
                response.SetValue("OriginalAmount", decimal.Parse(reply.TakeUntil(SEPARATOR).Replace("S", "").Replace("V", "."), CultureInfo.InvariantCulture));
                reply = reply.SubstringFrom(SEPARATOR);
            }

            // Codes 10 and 12 carry a net total in this same slot, because the two code sets are
            // disjoint; it is parsed with the same S and V handling.
            if ((new string[] { "10", "12" }).Contains(transactionCode)) 
            {
                response.SetValue("BatchTotalNetAmount", decimal.Parse(reply.TakeUntil(SEPARATOR).Replace("S", "").Replace("V", "."), CultureInfo.InvariantCulture));
                reply = reply.SubstringFrom(SEPARATOR);
            }

            // Runs for every code and closes the amount slot, which is expected to be empty for
            // codes in neither set above.
            reply = reply.Substring(1);

            if ((new string[] { "00", "01", "02", "03", "04", "06" }).Contains(transactionCode))
            {
                // A single flag character: only "1" gives true, and any other character, including
                // "0", gives false.
                response.SetValue("WithRedemption", reply.Take(1) == "1");
                reply = reply.Substring(1);
            }

            reply = reply.Substring(1);

            if ((new string[] { "00", "01", "02", "03", "04", "06" }).Contains(transactionCode))
            {
                // As with OriginalAmount, 'S' is stripped.
                response.SetValue("ModifiedAmount", decimal.Parse(reply.TakeUntil(SEPARATOR).Replace("S", "").Replace("V", "."), CultureInfo.InvariantCulture));
                reply = reply.SubstringFrom(SEPARATOR);
            }

            reply = reply.Substring(1);

            // Code 03 is left out here and 08 is included, so for 03 this slot is expected to be
            // empty.
            if ((new string[] { "00", "01", "02", "04", "06", "08" }).Contains(transactionCode))
            {
                response.SetValue("ReferenceNumber", reply.TakeUntil(SEPARATOR));
                reply = reply.SubstringFrom(SEPARATOR);
            }

            reply = reply.Substring(1);

            if ((new string[] { "00", "01", "02", "03", "04", "06" }).Contains(transactionCode))
            {
                response.SetValue("TransactionReceiptNumber", reply.TakeUntil(SEPARATOR));
                reply = reply.SubstringFrom(SEPARATOR);
            }

            // Codes 10 and 12 reuse this slot for BatchTotalCounter, which is kept as a string.
            if ((new string[] { "10", "12" }).Contains(transactionCode))
            {
                response.SetValue("BatchTotalCounter", reply.TakeUntil(SEPARATOR));
                reply = reply.SubstringFrom(SEPARATOR);
            }

            reply = reply.Substring(1);

            if ((new string[] { "00", "01", "02", "03", "04", "06" }).Contains(transactionCode))
            {
                response.SetValue("AuthCode", reply.TakeUntil(SEPARATOR));
                reply = reply.SubstringFrom(SEPARATOR);
            }

            reply = reply.Substring(1);

            if ((new string[] { "00", "01", "02", "03", "04", "06" }).Contains(transactionCode))
            {
                response.SetValue("AccountNumber", reply.TakeUntil(SEPARATOR));
                reply = reply.SubstringFrom(SEPARATOR);
            }

            reply = reply.Substring(1);

            if ((new string[] { "00", "01", "02", "03", "04", "06" }).Contains(transactionCode))
            {
                response.SetValue("ExpirationDate", reply.TakeUntil(SEPARATOR));
                reply = reply.SubstringFrom(SEPARATOR);
            }

            reply = reply.Substring(1);

            if ((new string[] { "00", "01", "02", "03", "04", "06" }).Contains(transactionCode))
            {
                response.SetValue("CardholderName", reply.TakeUntil(SEPARATOR));
                reply = reply.SubstringFrom(SEPARATOR);
            }

            reply = reply.Substring(1);

            if ((new string[] { "00", "01", "02", "03", "04", "06" }).Contains(transactionCode))
            {
                // Only 'V' is replaced here, so for decimal.Parse to accept it this value must
                // contain no 'S'; "5V25" gives 5.25.
                response.SetValue("DCCTransactionAmount", decimal.Parse(reply.TakeUntil(SEPARATOR).Replace("V", "."), CultureInfo.InvariantCulture));
                reply = reply.SubstringFrom(SEPARATOR);
            }

            reply = reply.Substring(1);

            if ((new string[] { "00", "01", "02", "03", "04", "06" }).Contains(transactionCode))
            {
                response.SetValue("DCCCurrency", reply.TakeUntil(SEPARATOR));
                reply = reply.SubstringFrom(SEPARATOR);
            }

            reply = reply.Substring(1);

            if ((new string[] { "00", "01", "02", "03", "04", "06" }).Contains(transactionCode))
            {
                // The exchange rate and the markup are parsed as double, not decimal, with the
                // same V-to-point rule; "1V0850" gives 1.085.
                response.SetValue("DCCExchangeRateWithMarkup", double.Parse(reply.TakeUntil(SEPARATOR).Replace("V", "."), CultureInfo.InvariantCulture));
                reply = reply.SubstringFrom(SEPARATOR);
            }

            reply = reply.Substring(1);

            if ((new string[] { "00", "01", "02", "03", "04", "06" }).Contains(transactionCode))
            {
                response.SetValue("DCCMarkupPercentage", double.Parse(reply.TakeUntil(SEPARATOR).Replace("V", "."), CultureInfo.InvariantCulture));
                reply = reply.SubstringFrom(SEPARATOR);
            }

            reply = reply.Substring(1);

            if ((new string[] { "00", "01", "02", "03", "04", "06" }).Contains(transactionCode))
            {
                response.SetValue("DCCExchangeRateDate", reply.TakeUntil(SEPARATOR));
                reply = reply.SubstringFrom(SEPARATOR);
            }

            reply = reply.Substring(1);

            // The text message and the original response code are read for code 10 as well as for
            // the card codes, but not for 03.
            if ((new string[] { "00", "01", "02", "04", "06", "10" }).Contains(transactionCode))
            {
                response.SetValue("ResponseTextMessage", reply.TakeUntil(SEPARATOR));
                reply = reply.SubstringFrom(SEPARATOR);
            }

            reply = reply.Substring(1);

            if ((new string[] { "00", "01", "02", "03", "04", "06" }).Contains(transactionCode))
            {
                response.SetValue("CardProductName", reply.TakeUntil(SEPARATOR));
                reply = reply.SubstringFrom(SEPARATOR);
            }

            reply = reply.Substring(1);

            if ((new string[] { "00", "01", "02", "04", "06", "10" }).Contains(transactionCode))
            {
                response.SetValue("OriginalResponseCode", reply.TakeUntil(SEPARATOR));
                reply = reply.SubstringFrom(SEPARATOR);
            }

            reply = reply.Substring(1);

            // A blank date leaves FirstInstallmentDate at its default. Otherwise the value must be
            // exactly six digits in ddMMyy order, or ParseExact throws FormatException.
            if ((new string[] { "00", "01", "02", "03", "04", "06" }).Contains(transactionCode))
            {
                var val = reply.TakeUntil(SEPARATOR);
                if (!string.IsNullOrWhiteSpace(val))
                {
                    response.SetValue("FirstInstallmentDate", DateTime.ParseExact(val, "ddMMyy", CultureInfo.InvariantCulture));
                }
                reply = reply.SubstringFrom(SEPARATOR);
            }

            reply = reply.Substring(1);

            if ((new string[] { "00", "01", "02", "03", "04", "06" }).Contains(transactionCode))
            {
                // As with the DCC amount, only 'V' is replaced.
                response.SetValue("NetAmount", decimal.Parse(reply.TakeUntil(SEPARATOR).Replace("V", "."), CultureInfo.InvariantCulture));
                reply = reply.SubstringFrom(SEPARATOR);
            }

            reply = reply.Substring(1);

            if ((new string[] { "00", "01", "02", "03", "04", "06" }).Contains(transactionCode))
            {
                response.SetValue("TransactionReceiptTicket", reply.TakeUntil(SEPARATOR));
                reply = reply.SubstringFrom(SEPARATOR);
            }

            reply = reply.Substring(1);

            // BatchStatus is read for 10 and 22. Code 22 reads none of the other optional fields,
            // so for it every other slot is expected to be empty.
            if ((new string[] { "10", "22" }).Contains(transactionCode))
            {
                response.SetValue("BatchStatus", reply.TakeUntil(SEPARATOR));
                reply = reply.SubstringFrom(SEPARATOR);
            }

            reply = reply.Substring(1);

            // CurrencyCode is read for the widest set of codes, covering card codes as well as 07,
            // 10 and 12.
            if ((new string[] { "00", "01", "02", "03", "04", "06", "07", "10", "12" }).Contains(transactionCode))
            {
                response.SetValue("CurrencyCode", reply.TakeUntil(SEPARATOR));
                reply = reply.SubstringFrom(SEPARATOR);
            }

            // One more character must still be present after the last field, even though the
            // remaining text is not used.
            reply = reply.Substring(1);

            logger.Trace(response.ToJson());

            // The as cast does not yield null here, because response was created from typeof(T).
            return response as T;
        }

        /// <summary>
        /// Builds the request by string concatenation: SystemId, the code, then a fixed run of
        /// fields each closed by SEPARATOR. A field not used by the transaction type is written
        /// empty, but its separator is still appended, so requests of every type have the same
        /// number of separators. The unboxing casts below throw InvalidCastException for a value of
        /// another type and NullReferenceException for null.
        /// </summary>
        public string EncodeRequest(object input, string transactionType)
        {
            logger.Trace(input.ToJson());

            string request = "";
            // When GetValue returns null, ToString is skipped and appending null adds nothing, so
            // the field is written empty.
            request += input.GetValue("SystemId")?.ToString();
            request += SEPARATOR;
            request += transactionType;
            request += SEPARATOR;
            if ((new string[] { "00", "01", "02", "03", "04", "06", "08" }).Contains(transactionType))
            {
                // Invariant formatting keeps the decimal's own scale and the point becomes 'V':
                // 12.50m gives "12V50", 12.5m gives "12V5", and 12m gives "12".
                request += ((decimal)input.GetValue("Amount")).ToString(CultureInfo.InvariantCulture).Replace(".", "V");
            }
            // Closes the amount field; the three separators that follow close fields that are
            // always sent empty.
            request += SEPARATOR;

            request += SEPARATOR;

            request += SEPARATOR;
            
            request += SEPARATOR;
            
            // ReferenceNumber is sent only for 04, and AuthCode only for 03.
            if((new string[] { "04" }).Contains(transactionType))
            {
                request += input.GetValue("ReferenceNumber")?.ToString();
            }
            request += SEPARATOR;

            if ((new string[] { "03" }).Contains(transactionType))
            {
                request += input.GetValue("AuthCode")?.ToString();
            }
            request += SEPARATOR;

            // for athens / original
            request += SEPARATOR;
            
            if((new string[] { "00", "01", "02", "03", "06" }).Contains(transactionType))
            {
                request += input.GetValue("ContractNumber")?.ToString();
            }
            request += SEPARATOR;

            if((new string[] { "00", "01", "02", "03", "06" }).Contains(transactionType))
            {
                // 'yyy' pads the year to at least three digits, so a four-digit year is written
                // whole and this field is eight characters long.
                request += ((DateTime)input.GetValue("StartDate")).ToString("ddMMyyy");
            }
            request += SEPARATOR;

            // END for athens / original

            // for wet POS
            if ((new string[] { "08" }).Contains(transactionType))
            {
                // The three Ext fields are filled only for code 08.
                request += input.GetValue("ExtTerminalId")?.ToString();
            }
            request += SEPARATOR;

            if ((new string[] { "08" }).Contains(transactionType))
            {
                request += input.GetValue("ExtMerchantId")?.ToString();
            }
            request += SEPARATOR;

            if ((new string[] { "08" }).Contains(transactionType))
            {
                request += input.GetValue("ExtReferenceNumber")?.ToString();
            }
            request += SEPARATOR;

            // for wet POS

            if ((new string[] { "30" }).Contains(transactionType))
            {
                // ReceiptContent is written only for code 30, as its ToString text.
                request += input.GetValue("ReceiptContent")?.ToString();
            }
            request += SEPARATOR;

            if ((new string[] { "00", "01", "02", "03", "04", "06" }).Contains(transactionType))
            {
                // Written as "1" or "0".
                request += (bool)input.GetValue("PrepareTicketReceipt") ? "1" : "0";
            }
            request += SEPARATOR;

            if ((new string[] { "00", "01", "02", "03", "04", "06" }).Contains(transactionType))
            {
                // Written as a plain decimal integer with no padding, so 2 gives "2".
                request += ((int)input.GetValue("Language")).ToString();
            }
            request += SEPARATOR;

            // for Athens !!!
            if ((new string[] { "00", "01", "02", "03", "04", "06", "07", "08" }).Contains(transactionType))
            {
                // Currency is sent for a wider set that adds 07 and 08; requests with any other
                // code leave it empty.
                request += ((int)input.GetValue("Currency")).ToString();
            }
            // A separator follows even the last field.
            request += SEPARATOR;

            logger.Trace(request);

            return request;
        }
    }
}
