/*
 * Base for requests that are sent to a server and turned into a response structure: a subclass's
 * GetResponse does the sending and returns the reply node, and SignAndSend wraps that node
 * according to ResponseType. The three-argument constructor keeps the certificate name and
 * password for subclasses. It also splits the input into comment-free logical lines held in Lines.
 * VerifyXmlDoc checks a reply's XML signature, and the small helpers strip the SOAP envelope and
 * pick child nodes by name so subclasses can walk down to the reply element. Debug entries go to
 * the shared Program.DebugLines list as each step runs.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace Fiskal
{
    abstract class OutputStructure : IFileStructure
    {
        #region Private Variables

        /// <summary>
        /// Null unless the three-argument constructor ran; subclasses read it through Lines.
        /// </summary>
        private string[] lines;
        private string cn;
        private string cp;
        private string protectionCode;
        
        /// <summary>
        /// Default for Timeout; nothing in this class reads it.
        /// </summary>
        private long timeout = 10000;
        
        #endregion Private Variables

        #region Constructors

        protected OutputStructure()
        {
            Program.DebugLines.Add(String.Format("DEBUG0012 ({0:HH.mm.ss}): OutputStructure()", DateTime.Now));
        }

        protected OutputStructure(string content)
        {
            Program.DebugLines.Add(String.Format("DEBUG0011 ({0:HH.mm.ss}): OutputStructure(string)", DateTime.Now));
            
            // Content is abstract, so this assignment runs the subclass's setter before the
            // subclass constructor body runs.
            Content = content;
        }

        protected OutputStructure(string content, string cn, string cp)
        {
            Program.DebugLines.Add(String.Format("DEBUG0009 ({0:HH.mm.ss}): OutputStructure(string, string)", DateTime.Now));
            Program.DebugLines.Add(String.Format("DEBUG0010 ({1:HH.mm.ss}): Certificate name/path = {0}", cn, DateTime.Now));

            this.cn = cn;
            this.cp = cp;

            Content = content;

            // Lines is filled only here; subclasses built with the other constructors see it as
            // null.
            Lines = InputReformatter.RemoveComments(InputReformatter.CreateLogicalParts(content));
        }

        #endregion Constructors

        #region Properties

        protected string[] Lines
        {
            get { return lines; }
            private set { lines = value; }
        }

        #endregion Properties

        #region Public Methods

        public IFileStructure SignAndSend()
        {
            IFileStructure result = null;
            XmlNode odgovor = null;
            
            // GetResponse is called once, before the switch, so sending happens for every
            // ResponseType, including one that neither case handles, which then leaves result
            // null.
            odgovor = GetResponse();

            switch (ResponseType)
            {
                // RespondFull passes the whole reply node and the protection code to
                // ResponseStructure; a null node is logged as a transfer error and thrown.
                case ResponseTypes.RespondFull:
                    if (odgovor == null)
                    {
                        FiskException fe = new FiskException("Odgovor nije u očekivanom formatu. Mogući razlozi su promjena specifikacije odgovora, ili neispravan format poslane poruke. Provjerite da ulazne datoteke ne sadrže XML.", "", ProtectionCode);
                        HistoryLog.SetSecondLine(ResultType.TransferError, "Neočekivani format odgovora");
                        throw fe;
                    }

                    result = new ResponseStructure(odgovor, this.ProtectionCode);
                    
                    break;
                case ResponseTypes.RespondExact:
                    if (odgovor == null)
                    {
                        FiskException fe = new FiskException("Odgovor nije u očekivanom formatu. Mogući razlozi su promjena specifikacije odgovora, ili neispravan format poslane poruke. Provjerite da ulazne datoteke ne sadrže XML.");
                        HistoryLog.SetSecondLine(ResultType.TransferError, "Neočekivani format odgovora");
                        throw fe;                        
                    }

                    // RespondExact hands over only the string the subclass extracts; with the base
                    // ExtractExactResponse that string is empty.
                    result = new ResponseStructure(ExtractExactResponse(odgovor));

                    break;
            }

            return result;
        }

        /// <summary>
        /// Subclasses that report RespondExact override this to pull the needed value out of the
        /// reply node.
        /// </summary>
        protected virtual string ExtractExactResponse(XmlNode xd)
        {
            return "";
        }

        public bool VerifyXmlDoc(XmlDocument xmlDoc)
        {
            if (xmlDoc == null)
                throw new ArgumentNullException("xmlDoc", "Dokument ne može biti null.");

            // Only the first element named Signature is checked; any further signatures are
            // ignored.
            XmlNodeList nodeList = xmlDoc.GetElementsByTagName("Signature");

            if (nodeList.Count <= 0)
            {
                FiskException fe = 
                    new FiskException(
                        "Odgovor ne sadrži potpis.", "", ProtectionCode);
                fe.AddError(ErrorCodes.NoSignature, "Odgovor zaprimljen od servera ne sadrži potpis.");
                throw fe;
            }

            SignedXml signedXml = new SignedXml((XmlElement)nodeList[0]);

            signedXml.LoadXml((XmlElement)nodeList[0]);

            X509Certificate2 certificate = null;

            // Each X509 clause that holds certificates overwrites the choice, so the first
            // certificate of the last such clause is used.
            foreach (KeyInfoClause kic in signedXml.KeyInfo)
            {
                if (kic is KeyInfoX509Data && ((KeyInfoX509Data)kic).Certificates.Count > 0)
                {
                    certificate = (X509Certificate2)((KeyInfoX509Data)kic).Certificates[0];
                }
            }

            if (certificate == null)
            {
                Program.DebugLines.Add(String.Format("DEBUG0030 ({0:HH.mm.ss}): Odgovor ne sadrži certifikat.", DateTime.Now));
                FiskException fe = new FiskException("Certifikat nije prisutan u zaprimljenom XMLu.", "", ProtectionCode);
                fe.AddError(ErrorCodes.NoCertificate, "U primljenom XMLu nema certifikata.");
                throw fe;
            }

            Program.DebugLines.Add(String.Format("DEBUG0034 ({0:HH.mm.ss}): Received certificate info begin", DateTime.Now));
            Program.DebugLines.Add(FiskSecurity.GetCertificateInfo(certificate));
            Program.DebugLines.Add(String.Format("DEBUG0035 ({0:HH.mm.ss}): Received certificate info end", DateTime.Now));

            // Validates the chain under the basic policy before the name and signature checks; an
            // untrusted chain throws rather than returning false.
            bool verify = certificate.Verify();

            if (verify == false)
            {
                Program.DebugLines.Add(String.Format("DEBUG0031 ({0:HH.mm.ss}): Couldn't verify received certificate using basic chain validation policy.", DateTime.Now));
                FiskException fe = new FiskException("Primljeni XML sadrži nepovjerljivi certifikat.", "", ProtectionCode);
                fe.AddError(ErrorCodes.NoCertificate, "Primljeni XML sadrži nepovjerljivi certifikat.");
                throw fe;
            }

            // The certificate's simple name must equal XMLSigner.ServerCertificateName exactly; a
            // valid certificate issued to any other name is refused.
            if (certificate.GetNameInfo(X509NameType.SimpleName, false) != XMLSigner.ServerCertificateName)
            {
                Program.DebugLines.Add(String.Format("DEBUG0036 ({0:HH.mm.ss}): Received certificate is not issued to {1}.", DateTime.Now, XMLSigner.ServerCertificateName));
                FiskException fe = new FiskException("Primljeni XML nije potpisao CIS.", "", ProtectionCode);
                fe.AddError(ErrorCodes.NoCertificate, "Primljeni XML nije potpisao CIS.");
                throw fe;
            }

            // With verifySignatureOnly true, CheckSignature only tests the signature against the
            // certificate's key, because the certificate was validated above. A false result means
            // a bad signature and is left to the caller; missing pieces throw instead.
            bool signatureCheck = signedXml.CheckSignature(certificate, true);
            Program.DebugLines.Add(String.Format("DEBUG0032 ({0:HH.mm.ss}): Checking signature using verified certificate: Signature valid = {1}", DateTime.Now, signatureCheck));

            return signatureCheck;
        }

        #endregion Public Methods

        #region Properties

        public long Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }

        #endregion Properties

        #region Protected Methods

        protected abstract XmlNode GetResponse();

        /// <summary>
        /// Removes the last child of the node's first child and returns the same node, changed in
        /// place.
        /// </summary>
        protected XmlNode RemoveSignature(XmlNode xn)
        {
            xn.FirstChild.RemoveChild(xn.FirstChild.LastChild);
            return xn;
        }

        /// <summary>
        /// Returns the children of the root element, such as the SOAP body, for GetNodeByName to
        /// search.
        /// </summary>
        protected XmlNodeList RemoveSoapEnvelope(XmlDocument odg)
        {
            return odg.DocumentElement.ChildNodes;
        }

        #endregion Protected Methods

        #region Public Properties

        protected string CertificateName
        {
            get { return cn; }
        }

        protected string CertificatePassword
        {
            get { return cp; }
        }

        protected string ProtectionCode
        {
            get { return protectionCode; }
            set { protectionCode = value; }
        }

        /// <summary>
        /// RespondFull unless a subclass overrides it; SignAndSend switches on this value.
        /// </summary>
        public virtual ResponseTypes ResponseType
        {
            get { return ResponseTypes.RespondFull; }
        }

        #endregion Public Properties

        #region Public Abstract Properties

        public abstract string Content
        {
            get;
            protected set;
        }

        /// <summary>
        /// Compares the qualified name including any prefix, e.g. "soap:Body", over direct children
        /// only, and returns the first match or null.
        /// </summary>
        protected XmlNode GetNodeByName(string name, XmlNodeList xmlNodeList)
        {
            foreach (XmlNode xn in xmlNodeList)
            {
                if (xn.Name == name)
                    return xn;
            }

            return null;
        }
        #endregion Public Abstract Properties

    }
}
