/*
 * Builds the simulated terminal's replies and creates and checks their MACs. GetResponse reads the
 * three key digits of the request amount: the last two pick one of four fixed reply templates, and
 * the first chooses between an immediate reply and a hold sequence, with the caller's counter
 * carrying the progress between calls. GetResponse and GetErrorMessage both fill a template from
 * the request and swap the [1C] tokens for the real separator. They then append the MAC of the
 * finished text and one more separator. CompareMac runs the same CalculateMac over incoming
 * messages, so requests and replies share one MAC layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ZalroLio.Services.PosSimulator
{
    public class SimulatorAuxService
    {
        /// <summary>
        /// Milliseconds each hold-related reply waits in Thread.Sleep, blocking the calling thread;
        /// 5000 is a five-second pause.
        /// </summary>
        private readonly int _holdDelay = 5000;
        /// <summary>
        /// Hold replies sent before the final reply; GetResponse tests the caller's counter for
        /// equality with this value.
        /// </summary>
        private readonly int _holdAmount = 2;

        /// <summary>
        /// Verifies a message laid out as payload, separator, MAC and one closing character, the
        /// same shape GetResponse produces.
        /// </summary>
        public bool CompareMac(string macKey, string message, char separator)
        {
            // Drops the last character whatever it is, so the MAC must be the final field before
            // exactly one closing character.
            string withoutETX = message.Substring(0, message.Length - 1);
            // Text after the last separator is the MAC. For payload "A<sep>B<sep>", then MAC "XY"
            // and a closing character, sentMac is "XY".
            string sentMac = withoutETX.Substring(withoutETX.LastIndexOf(separator) + 1);
            // Removes every occurrence of the MAC text, not only the trailing one. What remains is
            // the payload with its final separator, the text the sender signed. An empty MAC field
            // makes String.Replace throw ArgumentException.
            string stringToMac = withoutETX.Replace(sentMac, "");

            string calculatedMac = CalculateMac(stringToMac, macKey);

            return sentMac == calculatedMac;
        }

        public string GetRelevantDigitsFromAmount(string message)
        {
            string keyDigits = "001";
            return keyDigits;
        }

        /// <summary>
        /// Produces a signed reply from key digits parsed out of the request amount.
        /// holdResponsesSent is read and written, so hold progress lives in the caller between
        /// calls. Unsupported key digits throw, and callers turn that into an error reply.
        /// </summary>
        public string GetResponse(RequestInfo request, ref int holdResponsesSent ,string macKey, char separator)
        {
            char GS = (char)0x1D;
            // KeyDigits "110" splits into firstDigit "1" and lastTwoDigits "10". A KeyDigits value
            // shorter than three characters makes this Substring throw
            // ArgumentOutOfRangeException.
            string lastTwoDigits = request.KeyDigits.Substring(1, 2);
            string firstDigit = request.KeyDigits.Substring(0, 1);

            string[] specialKeyDigits = { "00", "01", "10", "11" };
            string[] holdsKeyDigits = { "0", "1" };

            // Accepted combinations are a first digit of 0 or 1 with last digits 00, 01, 10 or 11,
            // eight in all; values such as "211" or "012" throw.
            if (!specialKeyDigits.Contains(lastTwoDigits) || !holdsKeyDigits.Contains(firstDigit))
            {
                throw new Exception("Cannot parse this request based on key digits.");
            }

            //backtick bemo, jer [1D] moze bit na hrpe mjesta, i sad nesmo znal ce citat pogresno

            string receipt = "CalmevexSimula[1C]" +
                    "Loyalty100[1C]" +
                    " CusField1[1C]" +
                    "   CustomField2[1C]";

            // Templates keyed by the last two key digits. Placeholders are {0} SystemId, {1}
            // TransactionType, {2} Amount and {3}, which is "00" or "50" as set by the hold logic.
            // [1C] marks each separator, while GS is inserted as the real character. Each template
            // ends with the shared trailing fields in receipt.
            Dictionary<string, string> responses = new Dictionary<string, string>();

            // All four templates keep the same field order and differ only in fixed values and
            // text; {1} and the "0000" after it have no separator between them.
            responses.Add("00",
                //number of lines
                "{0}[1C]" +
                //transaction type code
                "{1}" +
                //response text
                "0000" +
                //PLU
                "PROL0010[1C]" +
                //device serial no
                "000{3}[1C]" +
                //transaction amount
                "{2}[1C]" +
                //paid amount
                "0[1C]" +
                //paid tips
                "{2}[1C]" +
                //local serial
                "000017777301[1C]" +
                //session
                "0583[1C]" +
                //auth code
                "468236[1C]" +
                //tid
                "9550[1C]" +
                "[1C]" +
                //customer data
                "HORVAT/IVAN               [1C]" +
                "[1C]" +
                "[1C]" +
                "[1C]" +
                "[1C]" +
                "[1C]" +
                "ODOBRENO[1C]" +
                "[1C]" +
                "00[1C]" +
                "[1C]" +
                "{2}[1C]" +
                "NL" + GS + //new line
                "NC" + "ECR Trgovac -syterix" + GS +
                "C" + "Probna lokacija Zagreb" + GS +
                "NL" + GS +
                "NL" + "TID: PROL0010" + GS +
                "NL" + "MID:1447238004" + GS +
                "NL" + "DATUM: 08.05.2019" + GS +
                "NL" + GS +
                "NL" + "VRIJEME: 23:34:02" + GS +
                "NL" + "BR.TRAN:" + GS +
                "NL" + "0583" + GS +
                "NL" + "RRN: " + GS +
                "NL" + "000017777301" + GS + 
                "NL" + "ECR SYS ID: " + GS +
                "NL" + "8552910850108518" + GS +
                "NL" + GS +
                "BL" + GS +
                "NL" + "************9550" + GS +
                "NL" + "A0000000041010/MasterCard" + GS +
                "EXP: **/**" + GS +
                "NL" + GS +
                "NL" + "PRODAJA" + GS + 
                "NL" + GS +
                "NL" + GS +
                "BC" + "ODOBRENO" + GS +
                "NC" + "BR.ODOBRENJA: 468236" + GS +
                "NL" + GS +
                "NC" + GS +
                "AUTORIZIRANO POTPISOM" + GS +
                "NL" + GS +
                "NL" + "TC: 402193CB1C69214C" + GS +
                "NL" + "(RC: 00)" + GS +
                "[1C]" +                //Reserved field 2
                "[1C]" +                //Reserved field 3
                "[1C]" +                //Service identifier
                "[1C]" +                //Service response amount
                "191[1C]" +                //RC     electronic receipt
                "543778[1C]" +         //erecord number
                "[1C]" +                //AOSA ID
                "[1C]" +
                receipt);


            responses.Add("01",
                //number of lines
                "{0}[1C]" +
                //transaction type code
                "{1}" +
                //response text
                "0000" +
                //PLU
                "ECR[1C]" +
                //device serial no
                "060{3}[1C]" +
                //transaction amount
                "{2}[1C]" +
                //paid amount
                "0[1C]" +
                //paid tips
                "{2}[1C]" +
                //local serial
                "0589[1C]" +
                //session
                "[1C]" +
                //auth code
                "[1C]" +
                //tid
                "9960[1C]" +
                "1905[1C]" +
                //customer data
                "TEST/TEST                 [1C]" +
                "[1C]" +
                "[1C]" +
                "[1C]" +
                "[1C]" +
                "[1C]" +
                "ODBIJENO[1C]" +
                "[1C]" +
                "05[1C]" + //rc
                "[1C]" +
                "{2}[1C]" +
                "NL" + GS + //new line
                "NC" + "ECR Trgovac -syterix" + GS +
                "C" + "Probna lokacija Zagreb" + GS +
                "NL" + GS +
                "NL" + "TID: ECR" + GS +
                "NL" + "MID:ECR" + GS +
                "NL" + "DATUM: 08.05.2019" + GS +
                "NL" + GS +
                "NL" + "VRIJEME: 23:38:27" + GS +
                "NL" + "BR.TRAN:" + GS +
                "NL" + "0589" + GS +
                "NL" + "RRN: " + GS +
                "NL" + "0589" + GS + 
                "NL" + "ECR SYS ID: " + GS +
                "NL" + "1493231316328148" + GS +
                "NL" + GS +
                "BL" + "VISA" + GS +
                "NL" + "************9960 (C)" + GS +
                "NL" + "A0000000031010/" + GS +
                "EXP: **/**" + GS +
                "NL" + GS +
                "NL" + "PRODAJA" + GS +
                "NL" + GS +
                "NL" + GS +
                "BC" + "ODBIJENO" + GS +
                "NL" + GS +
                "NL" + GS +
                "NL" + "(RC: 05)" + GS +
                "[1C]" +                //Reserved field 2
                "[1C]" +                //Reserved field 3
                "[1C]" +                //Service identifier
                "[1C]" +                //Service response amount
                "191[1C]" +                //RC     electronic receipt
                "424684[1C]" +         //erecord number
                "[1C]" +                //AOSA ID
                "[1C]" +
                receipt);


            responses.Add("10",
                //number of lines
                "{0}[1C]" +
                //transaction type code
                "{1}" +
                //response text
                "0000" +
                //PLU
                "ECR[1C]" +
                //device serial no
                "060{3}[1C]" +
                //transaction amount
                "{2}[1C]" +
                //paid amount
                "0[1C]" +
                //paid tips
                "{2}[1C]" +
                //local serial
                "0595[1C]" +
                "[1C]" +
                //session
                "0595[1C]" +
                //tid
                "8833[1C]" +
                "2209[1C]" +
                //customer data
                "NOVAK-PERIC/MARKO ANTONIJE[1C]" +
                "[1C]" +
                "[1C]" +
                "[1C]" +
                "[1C]" +
                "[1C]" +
                "ODOBRENO[1C]" +
                "[1C]" +
                "00[1C]" +
                "[1C]" +
                "{2}[1C]" +
                "NL" + GS + //new line
                "NC" + "ECR Trgovac -syterix" + GS +
                "C" + "Probna lokacija Zagreb" + GS + 
                "NL" + GS +
                "NL" + "TID: ECR" + GS +
                "NL" + "MID:ECR" + GS +
                "NL" + "DATUM: 08.05.2019" + GS +
                "NL" + GS + 
                "NL" + "VRIJEME: 23:43:14" + GS +
                "NL" + "BR.TRAN:" + GS +
                "NL" + "0595" + GS +
                "NL" + "RRN: " + GS +
                "NL" + "0595" + GS + 
                "NL" + "ECR SYS ID: " + GS +
                "NL" + "1878052445714957" + GS +
                "NL" + GS +
                "BL" + "VISA" + GS +
                "NL" + "************8833 (C)" + GS +
                "NL" + "A0000000032010/" + GS +
                "EXP: **/**" + GS +
                "NL" + GS +
                "NL" + "PRODAJA" + GS +
                "NL" + GS + 
                "NL" + GS + 
                "BC" + "ODOBRENO" + GS + 
                "NC" + GS +
                "AUTORIZIRANO PIN-OM" + GS + 
                "NL" + GS +
                "NL" + "(RC: 00)" + GS +
                "[1C]" +                //Reserved field 2
                "[1C]" +                //Reserved field 3
                "[1C]" +                //Service identifier
                "[1C]" +                //Service response amount
                "191[1C]" +                //RC     electronic receipt
                "465560[1C]" +         //erecord number
                "[1C]" +                //AOSA ID
                "[1C]" +
                receipt);

            responses.Add("11",
                //number of lines
                "{0}[1C]" +
                //transaction type code
                "{1}" +
                //response text
                "0000" +
                //PLU
                "ECR[1C]" +
                //device serial no
                "060{3}[1C]" +
                //transaction amount
                "{2}[1C]" +
                //paid amount
                "0[1C]" +
                //paid tips
                "{2}[1C]" +
                //local serial
                "0597[1C]" +
                //session
                "[1C]" +
                "[1C]" +
                //tid
                "8833[1C]" +
                "2209[1C]" +
                //customer data
                "NOVAK-PERIC/MARKO ANTONIJE[1C]" +
                "[1C]" +
                "[1C]" +
                "[1C]" +
                "[1C]" +
                "[1C]" +
                "ODBIJENO[1C]" +
                "[1C]" +
                "05[1C]" +
                "[1C]" +
                "{2}[1C]" +
                "NL" + GS + //new line
                "NC" + "ECR Trgovac -syterix" + GS +
                "C" + "Probna lokacija Zagreb" + GS +
                "NL" + GS +
                "NL" + "TID: ECR" + GS +
                "NL" + "MID:ECR" + GS +
                "NL" + "DATUM: 08.05.2019" + GS +
                "NL" + GS +
                "NL" + "VRIJEME: 23:44:59" + GS +
                "NL" + "BR.TRAN:" + GS +
                "NL" + "0597" + GS +
                "NL" + "RRN: " + GS +
                "NL" + "0597" + GS +
                "NL" + "ECR SYS ID: " + GS +
                "NL" + "2380461802144927" + GS +
                "NL" + GS +
                "BL" + "VISA" + GS +
                "NL" + "************8833 (C)" + GS +
                "NL" + "A0000000032010/" + GS +
                "EXP: **/**" + GS +
                "NL" + GS +
                "NL" + "PRODAJA" + GS +
                "NL" + GS +
                "NL" + GS +
                "BC" + "ODBIJENO" + GS +
                "NL" + GS +
                "NL" + GS +
                "NL" + "(RC: 05)" + GS +
                "[1C]" +                //Reserved field 2
                "[1C]" +                //Reserved field 3
                "[1C]" +                //Service identifier
                "[1C]" +                //Service response amount
                "191[1C]" +                //RC     electronic receipt
                "465560[1C]" +         //erecord number
                "[1C]" +                //AOSA ID
                "[1C]" +
                receipt);


            string response = string.Empty;

            //posalji odgovor bez holda
            if (firstDigit == "0" || (firstDigit == "1" && holdResponsesSent  == _holdAmount))
            {
                // Final reply, sent at once when the first digit is 0, or when a hold sequence's
                // counter has reached _holdAmount. {3} becomes "00" and the counter goes back to
                // zero.
                response = string.Format(responses[lastTwoDigits], request.SystemId, request.TransactionType, request.Amount, "00");

                holdResponsesSent = 0;
                
                // Only a final reply that ends a hold sequence waits; a first digit of 0 replies
                // with no delay.
                if(firstDigit == "1")
                {
                    System.Threading.Thread.Sleep(_holdDelay);
                }
            }
            //posalji odgovor s holdom
            else
            {
                // Reached with first digit 1 and a counter not equal to _holdAmount. With
                // _holdAmount 2, calls one and two return hold replies with {3} "50" while the
                // counter goes 0, 1, 2. Call three returns the final reply and resets it, and each
                // of the three calls sleeps _holdDelay.
                if (firstDigit == "1")
                {
                    System.Threading.Thread.Sleep(_holdDelay);
                    response = string.Format(responses[lastTwoDigits], request.SystemId, request.TransactionType, request.Amount, "50");
                    holdResponsesSent = holdResponsesSent + 1;
                }                
            }

            // Tokens are replaced after string.Format, so the MAC below covers the text with real
            // separator and GS characters.
            response = response.Replace("[1C]", separator.ToString());
            response = response.Replace("[1D]", GS.ToString());
            string mac = CalculateMac(response, macKey);
            // The reply ends with the MAC and then a separator, the layout CompareMac strips and
            // reads.
            response = response + mac + separator;
            return response;
        }

        /// <summary>
        /// Builds an error reply from the request's first three fields and the error text. {3} is
        /// "23", and the text fills {4}, the field after the repeated amount. The request must not
        /// be null, since its properties are read while formatting.
        /// </summary>
        public string GetErrorMessage(RequestInfo request, string errorMessage, char separator, string macKey)
        {
            string receipt =
                //number of lines
                "{0}[1C]" +
                //transaction type code
                "{1}" +
                //response text
                "0000" +
                //PLU
                "PROL0010[1C]" +
                //device serial no
                "000{3}[1C]" +
                //transaction amount
                "{2}[1C]" +
                //paid amount
                "0[1C]" +
                //paid tips
                "{2}[1C]" +
                //local serial
                "000017777301[1C]" +
                //session
                "0583[1C]" +
                //auth code
                "468236[1C]" +
                //tid
                "9550[1C]" +
                "[1C]" +
                //customer data
                "HORVAT/IVAN               [1C]" +
                "[1C]" +
                "[1C]" +
                "[1C]" +
                "[1C]" +
                "[1C]" +
                "ODOBRENO[1C]" +
                "[1C]" +
                "00[1C]" +
                "[1C]" +
                "{2}[1C]" +
                "{4}[1C]" +
                "[1C]" +                //Reserved field 3
                "[1C]" +                //Service identifier
                "[1C]" +                //Service response amount
                "191[1C]" +                //RC     electronic receipt
                "543778[1C]" +         //erecord number
                "[1C]" +                //AOSA ID
                "[1C]" +
                "CalmevexSimula[1C]" +
                "Loyalty100[1C]" +
                " CusField1[1C]" +
                "   CustomField2[1C]";


            // The error text is a format argument, so braces in it are copied literally. Any
            // "[1C]" it contains becomes a separator in the next step, like the template's own
            // tokens.
            receipt = string.Format(receipt, request.SystemId, request.TransactionType, request.Amount, "23", errorMessage);

            // Only [1C] is replaced; this template holds no GS characters or [1D] tokens.
            receipt = receipt.Replace("[1C]", separator.ToString());

            string mac = CalculateMac(receipt, macKey);
            receipt = receipt + mac + separator;
            return receipt;
        }

        /// <summary>
        /// MAC is the Base64 encryption of the ISO-8859-2 message under macKey, as Parser computes it.
        /// </summary>
        private string CalculateMac(string message, string macKey)
        {
            // Outgoing replies and CompareMac use this same routine, so both sides must encode
            // with ISO-8859-2. Characters that code page lacks become '?' under the default
            // encoder fallback before encryption.
            return new ZalroLio.Parsing.EncryptionService(macKey).EncryptToBase64(Encoding.GetEncoding("ISO-8859-2").GetBytes(message));
        }

    }
}
