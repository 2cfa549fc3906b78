/*
 * Sends the input text as an unsigned echo request and returns what the server sends back. The
 * constructor records an Echo query with no id in the history log. GetXML trims and escapes the
 * text inside a tns:EchoRequest element. GetResponse sends it through XMLSigner and takes the
 * tns:EchoResponse node out of the SOAP body. Because ResponseType is RespondExact, that node's
 * inner text becomes the output unchanged.
 */
using System;
using System.Security;
using System.Xml;

namespace Fiskal
{
    /// <summary>
    /// An echo request: the input text is sent unsigned and the echoed text is the output.
    /// </summary>
    class EchoStructure : OutputStructure
    {
        public EchoStructure(string content)
            : base(content)
        {
            HistoryLog.SetFirstLine(QueryType.Echo, null);
        }

        public string GetXML()
        {
            // SecurityElement.Escape turns characters such as < and & into entities, so any input
            // text still forms one well-formed element.
            return String.Format("<tns:EchoRequest xmlns:tns=\"{0}\">{1}</tns:EchoRequest>", EntityBase<RacunType>.Namespace, SecurityElement.Escape(Content.Trim()));
        }

        public override ResponseTypes ResponseType
        {
            get { return ResponseTypes.RespondExact; }
        }

        protected override XmlNode GetResponse()
        {
            XmlDocument xd;
            try
            {
                xd = new XMLSigner().PosaljiEcho(this);
            }
            catch (FiskException fe)
            {
                // A send failure is recorded as the history's second line, and the same exception
                // is then rethrown to the caller.
                HistoryLog.SetSecondLine(ResultType.TransferError, string.Format("{0} {1}", XMLSigner.Timeout, fe.Message));
                throw;
            }

            if (xd == null)
                return null;

            XmlNode body = GetNodeByName("soap:Body", RemoveSoapEnvelope(xd));
            return body == null ? null : GetNodeByName("tns:EchoResponse", body.ChildNodes);
        }

        protected override string ExtractExactResponse(XmlNode xd)
        {
            return xd.InnerText;
        }

        public override string Content
        {
            get;
            protected set;
        }
    }
}
