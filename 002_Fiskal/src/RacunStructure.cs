using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;

namespace Fiskal
{
    /// <summary>
    /// An invoice: line 1 holds the invoice's 16 units, each further line one tax or fee
    /// (PDV, PNP, OST, NAK). The structure computes the protection code (ZKI) and sends the
    /// signed request.
    /// </summary>
    class RacunStructure : OutputStructure, IFileStructure
    {

        #region Constants

        private const int PropertyCount = 16;
        /// <summary>
        /// Day, month and year, a literal T, then 24-hour time, parsed exactly with the invariant
        /// culture.
        /// </summary>
        private const string DateTimeFormat = "dd.MM.yyyyTHH:mm:ss";

        #endregion Constants

        #region Private Variables

        private RacunType racun;
        /// <summary>
        /// The parsed invoice time is kept as a DateTime because the ZKI input needs it with a
        /// space in place of the T used in DatVrijeme.
        /// </summary>
        private DateTime datvrij;
        /// <summary>
        /// These lists are filled in input order by GetTaxInfo and turned into arrays only in
        /// GetRacun, just before sending.
        /// </summary>
        private readonly List<PorezType> pdv = new List<PorezType>();
        private readonly List<PorezType> pnp = new List<PorezType>();
        private readonly List<PorezOstaloType> ostalipor = new List<PorezOstaloType>();
        private readonly List<NaknadaType> naknade = new List<NaknadaType>();

        #endregion Private Variables

        #region Constructors

        public RacunStructure(string serializedstructure, string cn, string cp)
            : base(serializedstructure, cn, cp)
        {
            // A null input skips parsing entirely, and no history line is set here in that case.
            if (serializedstructure != null)
            {
                if (Lines.Length != 0)
                {
                    GetGeneralInfo(Lines[0].Trim());

                    for (int i = 1; i < Lines.Length; i++)
                    {
                        GetTaxInfo(Lines[i].Trim(), i + 1);
                    }

                    // The history id joins number, premises and device with '/', so units "12",
                    // "P1" and "3" give "12/P1/3".
                    HistoryLog.SetFirstLine(Query, String.Format("{0}/{1}/{2}", racun.BrRac.BrOznRac, racun.BrRac.OznPosPr, racun.BrRac.OznNapUr));
                }
                else
                {
                    FiskException fe = new FiskException(string.Format("Neispravan broj linija u ulaznoj datoteci (učitano {0}, mora biti barem {1}).", Lines.Length, 1));
                    fe.AddError(ErrorCodes.IncorrectLineCount, fe.Message);

                    HistoryLog.SetFirstLine(Query, null);
                    HistoryLog.SetSecondLine(ResultType.InputError, fe.Message);

                    throw fe;
                }
            }
        }

        #endregion Constructors

        #region Protected Properties

        /// <summary>
        /// Virtual so the check request can report QueryType.Check. The override returns a constant
        /// and reads no fields, so it works when called during base construction.
        /// </summary>
        protected virtual QueryType Query
        {
            get { return QueryType.Invoice; }
        }

        /// <summary>
        /// Name of the reply element that GetResponse looks for among the SOAP body's children.
        /// </summary>
        protected virtual string OdgovorName
        {
            get { return "tns:RacunOdgovor"; }
        }

        #endregion Protected Properties

        #region Private Methods

        private void GetGeneralInfo(string generalLine)
        {
            string[] ops = InputReformatter.GetUnits(generalLine);

            // InputError always throws, so parsing never goes on with a wrong count and the
            // indexes below stay in range.
            if (ops.Length != PropertyCount)
            {
                InputError(ErrorCodes.InvalidData, "Neispravan broj parametara u liniji 1.",
                    string.Format("Linija 1 ulazne datoteke za račun mora navesti {0} parametara.", PropertyCount));
            }

            racun = new RacunType { BrRac = new BrojRacunaType() };
            // param names the field being parsed, so the catch block can say which field failed;
            // it is updated before each step.
            string param = "";

            try
            {
                param = "Oib (parametar 1)";
                racun.Oib = Required(ops[0]);

                param = "USustPdv (parametar 2)";
                racun.USustPdv = Flag(ops[1]);

                param = "DatVrijeme (parametar 3)";
                // GetFiskValue trims first, so surrounding blanks are allowed. A blank value
                // becomes null, which TryParseExact rejects.
                if (!DateTime.TryParseExact(FiskStringXT.GetFiskValue(ops[2]), DateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out datvrij))
                    throw Invalid(ErrorCodes.InvalidDateFormat, String.Format("Neispravan datum i vrijeme '{0}' (mora biti {1}).", ops[2], DateTimeFormat));
                racun.DatVrijeme = datvrij.ToString(DateTimeFormat, CultureInfo.InvariantCulture);

                param = "OznSlijed (parametar 4)";
                racun.OznSlijed = ParseEnum<OznakaSlijednostiType>(ops[3]);

                param = "BrOznRac (parametar 5)";
                racun.BrRac.BrOznRac = Required(ops[4]);

                param = "OznPosPr (parametar 6)";
                racun.BrRac.OznPosPr = Required(ops[5]);

                param = "OznNapUr (parametar 7)";
                racun.BrRac.OznNapUr = Required(ops[6]);

                // The three optional amounts may be blank and then stay null, so they are left
                // out; IznosUkupno is required.
                param = "IznosOslobPdv (parametar 8)";
                racun.IznosOslobPdv = Amount(ops[7], false);

                param = "IznosMarza (parametar 9)";
                racun.IznosMarza = Amount(ops[8], false);

                param = "IznosNePodlOpor (parametar 10)";
                racun.IznosNePodlOpor = Amount(ops[9], false);

                param = "IznosUkupno (parametar 11)";
                racun.IznosUkupno = Amount(ops[10], true);

                param = "NacinPlac (parametar 12)";
                racun.NacinPlac = ParseEnum<NacinPlacanjaType>(ops[11]);

                param = "OibOper (parametar 13)";
                racun.OibOper = Required(ops[12]);

                param = "NakDost (parametar 14)";
                racun.NakDost = Flag(ops[13]);

                param = "ParagonBrRac (parametar 15)";
                // ParagonBrRac and SpecNamj are free text: blank becomes null, and anything else
                // is kept trimmed without further checks.
                racun.ParagonBrRac = FiskStringXT.GetFiskValue(ops[14]);

                param = "SpecNamj (parametar 16)";
                racun.SpecNamj = FiskStringXT.GetFiskValue(ops[15]);
            }
            catch (FiskException e)
            {
                // This field line is added after the error from the failing helper, so the output
                // lists the cause first. The history id is null because the invoice number may not
                // have been read yet.
                e.AddError(ErrorCodes.InvalidFieldValue, string.Format("Neispravna vrijednost na polju '{0}' u retku {1}.", param, 1));

                HistoryLog.SetFirstLine(Query, null);
                HistoryLog.SetSecondLine(ResultType.InputError, e.Message);

                // throw; rethrows the same object, so the added error line travels with it.
                throw;
            }
        }

        private void GetTaxInfo(string line, int lineNumber)
        {
            string[] ops = InputReformatter.GetUnits(line);
            // The kind is upper-cased before matching, so "pdv" counts as PDV.
            string kind = ops[0].Trim().ToUpper();
            // Expected unit counts: OST 5, NAK 3, PDV and PNP 4. An unknown kind also gets 4 but
            // is rejected by the kind check below.
            int expected = kind == "OST" ? 5 : kind == "NAK" ? 3 : 4;

            if ((kind != "PDV" && kind != "PNP" && kind != "OST" && kind != "NAK") || ops.Length != expected)
            {
                InputError(ErrorCodes.InvalidRowValues, string.Format("Neispravan redak {0}.", lineNumber),
                    string.Format("Redak {0} mora biti PDV;stopa;osnovica;iznos, PNP;stopa;osnovica;iznos, OST;naziv;stopa;osnovica;iznos ili NAK;naziv;iznos.", lineNumber));
            }

            try
            {
                switch (kind)
                {
                    case "PDV":
                        // PDV and PNP lines take rate, base and amount, and all three must be
                        // present decimals.
                        pdv.Add(new PorezType { Stopa = Amount(ops[1], true), Osnovica = Amount(ops[2], true), Iznos = Amount(ops[3], true) });
                        break;
                    case "PNP":
                        pnp.Add(new PorezType { Stopa = Amount(ops[1], true), Osnovica = Amount(ops[2], true), Iznos = Amount(ops[3], true) });
                        break;
                    case "OST":
                        ostalipor.Add(new PorezOstaloType { Naziv = Required(ops[1]), Stopa = Amount(ops[2], true), Osnovica = Amount(ops[3], true), Iznos = Amount(ops[4], true) });
                        break;
                    case "NAK":
                        naknade.Add(new NaknadaType { NazivN = Required(ops[1]), IznosN = Amount(ops[2], true) });
                        break;
                }
            }
            catch (FiskException e)
            {
                e.AddError(ErrorCodes.InvalidFieldValue, string.Format("Neispravna vrijednost u retku {0}.", lineNumber));

                HistoryLog.SetFirstLine(Query, null);
                HistoryLog.SetSecondLine(ResultType.InputError, e.Message);

                throw;
            }
        }

        /// <summary>
        /// Never returns normally. The short message becomes the exception text and the detail its
        /// single error line. The history gets a null id and the short message.
        /// </summary>
        private void InputError(ErrorCodes code, string message, string detail)
        {
            FiskException fe = new FiskException(message);
            fe.AddError(code, detail);

            HistoryLog.SetFirstLine(Query, null);
            HistoryLog.SetSecondLine(ResultType.InputError, fe.Message);

            throw fe;
        }

        /// <summary>
        /// Builds an exception without throwing it. The message and the only error line are the
        /// same text, and callers throw it so the parsers' catch blocks can add field context.
        /// </summary>
        private static FiskException Invalid(ErrorCodes code, string message)
        {
            FiskException fe = new FiskException(message);
            fe.AddError(code, message);
            return fe;
        }

        /// <summary>
        /// The trimmed value; blank or null input throws InvalidData.
        /// </summary>
        private static string Required(string value)
        {
            string v = FiskStringXT.GetFiskValue(value);
            if (v == null)
                throw Invalid(ErrorCodes.InvalidData, "Vrijednost ne smije biti prazna.");
            return v;
        }

        /// <summary>
        /// Only the trimmed texts "1" and "0" are accepted. "true", "yes" or a blank value (null
        /// after GetFiskValue) reach the default branch and throw.
        /// </summary>
        private static bool Flag(string value)
        {
            switch (FiskStringXT.GetFiskValue(value))
            {
                case "1":
                    return true;
                case "0":
                    return false;
                default:
                    throw Invalid(ErrorCodes.InvalidFieldValue, String.Format("Neispravna oznaka '{0}' (mora biti 1 ili 0).", value));
            }
        }

        /// <summary>
        /// An amount with a decimal point, e.g. "125.00"; a blank optional amount is left out.
        /// </summary>
        private static string Amount(string value, bool required)
        {
            string v = FiskStringXT.GetFiskValue(value);
            if (v == null && !required)
                return null;
            decimal d;
            // Only a leading sign and a decimal point are allowed, so "-12.50" passes while
            // "1,000.00" and "12,50" fail. The trimmed text is returned rather than the parsed
            // decimal, so "125.0" is sent as written.
            if (v == null || !decimal.TryParse(v, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d))
                throw Invalid(ErrorCodes.InvalidNumberFormat, String.Format("Neispravan iznos '{0}'.", value));
            return v;
        }

        /// <summary>
        /// The trimmed value must be exactly one character that Enum.TryParse accepts, matched
        /// case-sensitively. Because TryParse also accepts numeric text, a single digit parses as
        /// that numeric value of T.
        /// </summary>
        private static T ParseEnum<T>(string value) where T : struct
        {
            T result;
            string v = FiskStringXT.GetFiskValue(value);
            if (v == null || v.Length != 1 || !Enum.TryParse(v, false, out result))
                throw Invalid(ErrorCodes.InvalidFieldValue, String.Format("Neispravna oznaka '{0}'.", value));
            return result;
        }

        /// <summary>
        /// ZKI: MD5 (32 lowercase hex digits) of the RSA-SHA1 signature over OIB, date and time,
        /// invoice number, premises, device and total.
        /// </summary>
        private string ComputeProtectionCode()
        {
            // Without a certificate the ZKI is null, and GetRacun stores that null in the invoice.
            X509Certificate2 certificate = FiskSecurity.FetchCertificate(CertificateName, CertificatePassword);
            if (certificate == null)
                return null;

            // The fields are concatenated with no separators, and the date and time are joined by
            // a space. OIB, time, "12", "P1", "3" and "125.00" are joined in that order.
            string input = racun.Oib + datvrij.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture) + racun.BrRac.BrOznRac +
                           racun.BrRac.OznPosPr + racun.BrRac.OznNapUr + racun.IznosUkupno;
            // The cast throws if the private key is not an RSACryptoServiceProvider. SignData with
            // "SHA1" signs the UTF-8 bytes with PKCS#1 v1.5 padding.
            byte[] signature = ((RSACryptoServiceProvider)certificate.PrivateKey).SignData(Encoding.UTF8.GetBytes(input), "SHA1");

            StringBuilder sb = new StringBuilder();
            using (MD5 md5 = MD5.Create())
            {
                // "x2" gives two lowercase hex digits per byte, so the 16-byte MD5 hash becomes 32
                // characters.
                foreach (byte b in md5.ComputeHash(signature))
                    sb.Append(b.ToString("x2"));
            }

            Program.DebugLines.Add(String.Format("DEBUG0040 ({0:HH.mm.ss}): ZKI input = {1}, ZKI = {2}", DateTime.Now, input, sb));
            return sb.ToString();
        }

        #endregion Private Methods

        #region Protected Methods

        protected virtual XmlDocument Posalji(XMLSigner xs, ZaglavljeType zaglavlje, RacunType racunType)
        {
            return xs.PosaljiRacun(new RacunZahtjev { Id = "RacunZahtjev", Zaglavlje = zaglavlje, Racun = racunType }, CertificateName, CertificatePassword);
        }

        protected override XmlNode GetResponse()
        {
            XmlNode odgovor = null;
            XMLSigner xs = new XMLSigner();
            XmlDocument xd = null;

            try
            {
                // GetZaglavlje is evaluated before GetRacun, and the ZKI is computed only here,
                // when the request is sent.
                xd = Posalji(xs, GetZaglavlje(), GetRacun());
            }
            catch (Fiskal.FiskException fe)
            {
                // If the signer kept an error reply in OdgovorGreska, that reply is verified and
                // parsed as usual. Only when it is null is the failure recorded as a transfer
                // error and rethrown.
                xd = xs.OdgovorGreska;
                if (xd == null)
                {
                    HistoryLog.SetSecondLine(ResultType.TransferError, string.Format("{0} {1}", XMLSigner.Timeout, fe.Message));
                    throw;
                }
            }

            if (xd != null)
            {
                // Every reply, error replies included, must pass VerifyXmlDoc. A bad signature
                // ends the run with an empty JIR, the computed ZKI and a CertificateError history
                // line.
                bool ret = VerifyXmlDoc(xd);

                if (ret == false)
                {
                    FiskException fe2 = new FiskException("Potpis odgovora nije valjan.", "", ProtectionCode);
                    fe2.AddError(ErrorCodes.InvalidSignature, "Potpis odgovora nije valjan.");

                    HistoryLog.SetSecondLine(ResultType.CertificateError, null);

                    throw fe2;
                }

                odgovor = GetNodeByName("soap:Body", RemoveSoapEnvelope(xd));
                odgovor = GetNodeByName(OdgovorName, odgovor.ChildNodes);
            }
            else
            {
                // A null reply without an exception also ends the run, with NoResponse, an empty
                // JIR, the ZKI and a transfer-error history line.
                FiskException fe = new FiskException("Server nije odgovorio.", "", ProtectionCode);
                fe.AddError(ErrorCodes.NoResponse, "Server nije odgovorio.");

                HistoryLog.SetSecondLine(ResultType.TransferError, string.Format("{0} {1}", XMLSigner.Timeout, fe.Message));

                throw fe;
            }

            return odgovor;
        }

        private ZaglavljeType GetZaglavlje()
        {
            DateTime dt = DateTime.Now;

            ZaglavljeType zt = new ZaglavljeType();
            // The send time is the current local time in the same day-T-time form as DatVrijeme.
            zt.DatumVrijeme = String.Format("{0:dd.MM.yyyy}T{1}", dt, dt.ToString("HH:mm:ss"));
            // Each request gets a new GUID as its IdPoruke.
            zt.IdPoruke = Guid.NewGuid().ToString();
            return zt;
        }

        private RacunType GetRacun()
        {
            // An empty list gives an empty array, not null.
            racun.Pdv = pdv.ToArray();
            racun.Pnp = pnp.ToArray();
            racun.OstaliPor = ostalipor.ToArray();
            racun.Naknade = naknade.ToArray();

            // ProtectionCode is also kept on the structure, so the failure paths in GetResponse
            // can write the ZKI to the output.
            ProtectionCode = ComputeProtectionCode();
            racun.ZastKod = ProtectionCode;

            return racun;
        }

        #endregion Protected Methods

        #region Public Properties

        public override string Content
        {
            get;
            protected set;
        }

        #endregion Public Properties

    }

    /// <summary>
    /// An invoice check: the same input as an invoice, sent as ProvjeraZahtjev; the server answers
    /// with an error for each field that differs from the invoice it holds.
    /// </summary>
    class ProvjeraStructure : RacunStructure
    {
        /// <summary>
        /// All parsing and history lines come from the base constructor, which already sees the
        /// Check query type through the override.
        /// </summary>
        public ProvjeraStructure(string serializedstructure, string cn, string cp)
            : base(serializedstructure, cn, cp)
        {
        }

        protected override QueryType Query
        {
            get { return QueryType.Check; }
        }

        protected override string OdgovorName
        {
            get { return "tns:ProvjeraOdgovor"; }
        }

        protected override XmlDocument Posalji(XMLSigner xs, ZaglavljeType zaglavlje, RacunType racunType)
        {
            return xs.PosaljiProvjera(new ProvjeraZahtjev { Id = "RacunZahtjev", Zaglavlje = zaglavlje, Racun = racunType }, CertificateName, CertificatePassword);
        }
    }
}
