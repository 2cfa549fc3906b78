/*
 * Turns a one-line business-premises input into a signed request and returns the server's reply
 * node to the base class. The constructor parses the first logical line into thirteen values and
 * checks that address data and the other-type value are not both given. Once that passes, it
 * records the premises label in the history log. When the base SignAndSend calls GetResponse, the
 * request is built from those fields and sent through XMLSigner. Its signature is then verified,
 * and the PoslovniProstorOdgovor element is taken from the SOAP body. Input, transfer and
 * signature errors are written to the history log before the exception is thrown.
 */
using System;
using System.Xml;

namespace Fiskal
{
    class PoslovniProstorStructure : OutputStructure, IFileStructure
    {

        #region Constants

        private const int PropertyCount = 13;

        #endregion Constants

        #region Private Variables

        private string oib;
        private string oznposlpros;
        private string radvrij;
        private string pocprimj;
        private string ulica;
        private string kbr;
        private string kbrdod;
        private string pbr;
        private string naselje;
        private string opcina;
        /// <summary>
        /// True when field 11 was not blank; oznzat is only set and only copied into the request
        /// when this is true.
        /// </summary>
        private bool oznzatspec;
        private OznakaZatvaranjaType oznzat;
        private string specnamj;
        private string otips;
        /// <summary>
        /// Chosen by determineTip from which fields are filled; decides what GetPoslovniProstor
        /// puts into the address slot.
        /// </summary>
        private PoslovniProstorTip ostalitipovi;

        #endregion Private Variables

        #region Constructors

        public PoslovniProstorStructure(string serializedstructure, string cn, string cp)
            : base (serializedstructure, cn, cp)
        {
            // Only non-null input is parsed; with null every field stays at its default.
            if (serializedstructure != null)
            {
                // Only the first logical line is read and any further lines are ignored; no lines
                // at all is an input error, reported as loaded 0, must be 1.
                if (Lines.Length != 0)
                {
                    string generalLine = Lines[0].Trim();

                    GetGeneralInfo(generalLine);
                }
                else
                {
                    FiskException fe = new FiskException(string.Format("Neispravan broj linija u ulaznoj datoteci (učitano {0}, mora biti {1}).", Lines.Length, 1));
                    fe.AddError(ErrorCodes.IncorrectLineCount, string.Format("Neispravan broj linija u ulaznoj datoteci (učitano {0}, mora biti {1}).", Lines.Length, 1));
                    
                    HistoryLog.SetFirstLine(QueryType.Shop, null);
                    HistoryLog.SetSecondLine(ResultType.InputError, fe.Message);

                    throw fe;
                }
            }
        }

        #endregion Constructors

        #region Private Methods

        private void GetGeneralInfo(string generalLine)
        {
            if (generalLine != null)
            {
                // Example: a line that splits into 12 or 14 units fails the count check below.
                string[] ops = InputReformatter.GetUnits(generalLine);

                if (ops.Length != PropertyCount)
                {
                    FiskException fe = new FiskException("Neispravan broj parametara u liniji 1.");
                    fe.AddError(ErrorCodes.InvalidData, string.Format("Linija 1 ulazne datoteke za poslovni prostor mora navesti {0} parametara.", PropertyCount));
                    
                    HistoryLog.SetFirstLine(QueryType.Shop, null);
                    HistoryLog.SetSecondLine(ResultType.InputError, fe.Message);
                    
                    throw fe;
                }

                // Holds the label of the field being read, so the catch blocks can name the field
                // that failed, e.g. "PBR (parametar 8)".
                string param = "";

                try
                {
                    param = "OIB (parametar 1)";
                    oib = FiskStringXT.GetFiskValue(ops[0]);
                    
                    param = "OznPoslPros (parametar 2)";
                    oznposlpros = FiskStringXT.GetFiskValue(ops[1]);

                    param = "RadVrij (parametar 3)";
                    radvrij = FiskStringXT.GetFiskValue(ops[2]);

                    param = "PocPrimj (parametar 4)";
                    pocprimj = FiskStringXT.GetFiskValue(ops[3]);

                    param = "Ulica (parametar 5)";
                    ulica = FiskStringXT.GetFiskValue(ops[4]);

                    param = "KBR (parametar 6)";
                    kbr = FiskStringXT.GetFiskValue(ops[5]);

                    param = "KBRDod (parametar 7)";
                    kbrdod = FiskStringXT.GetFiskValue(ops[6]);

                    param = "PBR (parametar 8)";
                    pbr = FiskStringXT.GetFiskValue(ops[7]);

                    param = "Naselje (parametar 9)";
                    naselje = FiskStringXT.GetFiskValue(ops[8]);

                    param = "Opcina (parametar 10)";
                    opcina = FiskStringXT.GetFiskValue(ops[9]);

                    param = "OznZat (parametar 11)";
                    // A blank field 11 means no closing mark; anything else must come out of
                    // GetFiskValue as exactly "Z", or GetOznakaZatvaranja throws.
                    oznzatspec = !FiskStringXT.IsNullEmptyWhitespace(ops[10]);
                    if (oznzatspec)
                    {
                        oznzat = GetOznakaZatvaranja(FiskStringXT.GetFiskValue(ops[10]));
                    }
                    
                    param = "SpecNamj (parametar 12)";
                    specnamj = FiskStringXT.GetFiskValue(ops[11]);

                    param = "OstaliTipoviPP (parametar 13)";
                    otips = FiskStringXT.GetFiskValue(ops[12]);
                }
                catch (FiskException e)
                {
                    e.AddError(ErrorCodes.InvalidFieldValue, string.Format("Neispravna vrijednost na polju '{0}' u retku {1}.", param, 1));
                    
                    HistoryLog.SetFirstLine(QueryType.Shop, null);
                    HistoryLog.SetSecondLine(ResultType.InputError, e.Message);
                    
                    throw;
                }
                catch (NullReferenceException e)
                {
                    FiskException fe = new FiskException(e.Message);
                    fe.AddError(ErrorCodes.InvalidData, string.Format("'{0}' ne smije biti prazan.", param));
                    
                    HistoryLog.SetFirstLine(QueryType.Shop, null);
                    HistoryLog.SetSecondLine(ResultType.InputError, fe.Message);
                    
                    throw fe;
                }

                // Runs only after all thirteen fields are read, because it weighs the address
                // fields and the other-type value together.
                determineTip();

                // The premises label goes into the history log only after parsing and the type
                // check have passed; the error paths write null there instead.
                HistoryLog.SetFirstLine(QueryType.Shop, oznposlpros);
            }
        }

        /// <summary>
        /// Four cases: address data and other-type value both given throws; only address gives
        /// SAdresom; only other-type gives BezAdrese; neither gives Nijedan. Example: Ulica filled
        /// and OstaliTipoviPP empty gives SAdresom.
        /// </summary>
        private void determineTip()
        {
            bool imaadrese = imaAdrese();
            bool imaostalihtipova = imaOstalihTipova();

            if (imaadrese && imaostalihtipova)
            {
                FiskException fe = new FiskException("Neispravan zahtjev poslovnog prostora.");
                fe.AddError(ErrorCodes.InvalidRequest, "Dozvoljeno je navoditi samo podatke za adresu, ili samo podatak o ostalim tipovima poslovnog prostora.");
                
                HistoryLog.SetFirstLine(QueryType.Shop, null);
                HistoryLog.SetSecondLine(ResultType.InputError, fe.Message);

                throw fe;
            }
            else if (imaadrese && !imaostalihtipova)
            {
                ostalitipovi = PoslovniProstorTip.SAdresom;
            }
            else if (!imaadrese && imaostalihtipova)
            {
                ostalitipovi = PoslovniProstorTip.BezAdrese;
            }
            else
                ostalitipovi = PoslovniProstorTip.Nijedan;
        }

        private bool imaAdrese()
        {
            // True if any one of the six address fields is non-empty; KBR alone is enough.
            return (!(String.IsNullOrEmpty(ulica) && String.IsNullOrEmpty(kbr) && String.IsNullOrEmpty(kbrdod) &&
                    String.IsNullOrEmpty(pbr) && String.IsNullOrEmpty(naselje) && String.IsNullOrEmpty(opcina)));
        }

        private bool imaOstalihTipova()
        {
            return !(String.IsNullOrEmpty(otips));
        }

        /// <summary>
        /// Matching is case-sensitive and "Z" is the only accepted value, so "z" throws.
        /// </summary>
        private OznakaZatvaranjaType GetOznakaZatvaranja(string oznaka)
        {
            switch (oznaka)
            {
                case "Z":
                    return OznakaZatvaranjaType.Z;
                default:
                    FiskException fe = new FiskException(String.Format("Neispravna oznaka zatvaranja '{0}'.", oznaka));
                    fe.AddError(ErrorCodes.InvalidData, string.Format("Neispravna oznaka zatvaranja '{0}'.", oznaka));
                    throw fe;
            }
        }

        #endregion Private Methods

        #region Protected Methods

        protected override XmlNode GetResponse()
        {
            XmlNode odgovor = null;
            XMLSigner xs = new XMLSigner();
            XmlDocument xd = null;

            try
            {
                // Builds the request from the parsed fields and sends it with the certificate name
                // and password kept by the base constructor.
                xd = xs.PosaljiPoslovniProstor(GetPoslovniProstor(), CertificateName, CertificatePassword);
            }
            catch (Fiskal.FiskException fe)
            {
                // When sending throws, XMLSigner's error reply, if there is one, is verified and
                // returned like a normal reply. Only when there is no error reply is the exception
                // passed on, after logging the timeout value with its message.
                xd = xs.OdgovorGreska;
                if (xd == null)
                {
                    HistoryLog.SetSecondLine(ResultType.TransferError, string.Format("{0} {1}", XMLSigner.Timeout, fe.Message));
                    throw;
                }
            }

            if (xd != null)
            {
                // The reply is verified before any of it is read; VerifyXmlDoc throws for a
                // missing signature or an unacceptable certificate, and a false result becomes an
                // InvalidSignature error here.
                bool ret = VerifyXmlDoc(xd);

                if (ret == false)
                {
                    FiskException fe2 = new FiskException("Potpis odgovora nije valjan.", "", "");
                    fe2.AddError(ErrorCodes.InvalidSignature, "Potpis odgovora nije valjan.");
                    
                    HistoryLog.SetSecondLine(ResultType.CertificateError, null);
                    
                    throw fe2;
                }

                // Walks the root's children to soap:Body, then to tns:PoslovniProstorOdgovor; if
                // that element is missing the result is null, which SignAndSend reports as an
                // unexpected reply format.
                odgovor = GetNodeByName("soap:Body", RemoveSoapEnvelope(xd));
                odgovor = GetNodeByName("tns:PoslovniProstorOdgovor", odgovor.ChildNodes);
            }
            else
            {
                FiskException fe = new FiskException("Server nije odgovorio.", "", "");
                fe.AddError(ErrorCodes.NoResponse, "Server nije odgovorio.");
                
                HistoryLog.SetSecondLine(ResultType.TransferError, string.Format("{0} {1}", XMLSigner.Timeout, fe.Message));
                
                throw fe;
            }

            return odgovor;
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// The address slot holds an AdresaType for SAdresom and the raw OstaliTipoviPP string for
        /// BezAdrese. It stays null for Nijedan, though AdresniPodatak itself is always created.
        /// </summary>
        private PoslovniProstorZahtjev GetPoslovniProstor()
        {
            PoslovniProstorZahtjev ppz = new PoslovniProstorZahtjev();

            PoslovniProstorType ppt = new PoslovniProstorType();
            ppt.AdresniPodatak = new AdresniPodatakType();

            object item = null;

            switch (ostalitipovi)
            {
                case PoslovniProstorTip.SAdresom:
                    item = new AdresaType()
                    {
                        BrojPoste = pbr,
                        KucniBroj = kbr,
                        KucniBrojDodatak = kbrdod,
                        Naselje = naselje,
                        Opcina = opcina,
                        Ulica = ulica
                    };
                    break;
                case PoslovniProstorTip.BezAdrese:
                    item = otips;
                    break;
            }

            ppt.AdresniPodatak.Item = item;

            ppt.DatumPocetkaPrimjene = pocprimj;

            ppt.Oib = oib;

            // Mirrors whether field 11 was given, so an unset closing mark is flagged as not
            // specified instead of carrying the enum's default.
            ppt.OznakaZatvaranjaSpecified = oznzatspec;
            if (oznzatspec)
                ppt.OznakaZatvaranja = oznzat;

            ppt.OznPoslProstora = oznposlpros;

            ppt.RadnoVrijeme = radvrij;

            ppt.SpecNamj = specnamj;

            DateTime dt = DateTime.Now;

            ZaglavljeType zt = new ZaglavljeType();
            // Header timestamp is the current local time as day.month.year, a literal T, then
            // hours:minutes:seconds, in the shape dd.MM.yyyyTHH:mm:ss.
            zt.DatumVrijeme = String.Format("{0:dd.MM.yyyy}T{1}", dt, dt.ToString("HH:mm:ss"));
            // A new GUID on every call, so each request built carries a fresh message id.
            zt.IdPoruke = Guid.NewGuid().ToString();

            // A fixed Id string, the same for every premises request.
            ppz.Id = "RacunZahtjev";
            ppz.PoslovniProstor = ppt;
            ppz.Zaglavlje = zt;

            return ppz;
        }

        #endregion Private Methods

        #region Public Properties

        public override string Content
        {
            get;
            protected set;
        }

        #endregion Public Properties

    }
}
