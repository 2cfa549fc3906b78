/*
 * Builds the output text and the history result from a server reply. The XmlNode constructor reads
 * tns:Jir and each tns:Greske/tns:Greska under the reply element. It writes "JIR;ZKI" first, then
 * one SifraGreske;PorukaGreske line per error. The string constructor keeps the exact reply.
 * SignAndSend returns the object itself, so a finished response passes through the same interface
 * as a request.
 */
using System;
using System.Text;
using System.Xml;

namespace Fiskal
{
    /// <summary>
    /// The output file's content: line 1 "JIR;ZKI", then one "code;message" line per error the
    /// server returned; or the exact reply text.
    /// </summary>
    class ResponseStructure : IFileStructure
    {
        public ResponseStructure(XmlNode odgovor, string zki)
        {
            XmlNamespaceManager ns = new XmlNamespaceManager(odgovor.OwnerDocument.NameTable);
            ns.AddNamespace("tns", EntityBase<RacunType>.Namespace);

            XmlNode jir = odgovor.SelectSingleNode("tns:Jir", ns);
            // A reply without Jir still gives a first line, with an empty JIR before the ';'.
            StringBuilder sb = new StringBuilder(String.Format("{0};{1}", jir == null ? "" : jir.InnerText, zki));
            string firstError = null;
            foreach (XmlNode greska in odgovor.SelectNodes("tns:Greske/tns:Greska", ns))
            {
                string message = greska.SelectSingleNode("tns:PorukaGreske", ns).InnerText;
                sb.Append(Environment.NewLine).Append(String.Format("{0};{1}", greska.SelectSingleNode("tns:SifraGreske", ns).InnerText, message));
                firstError = firstError ?? message;
            }

            Content = sb.ToString();
            // Any server error makes the history a ServerError with the first error's message;
            // otherwise it records success with the JIR, or null when there is none.
            if (firstError == null)
                HistoryLog.SetSecondLine(ResultType.Success, jir == null ? null : jir.InnerText);
            else
                HistoryLog.SetSecondLine(ResultType.ServerError, firstError);
        }

        public ResponseStructure(string exact)
        {
            Content = exact;
            HistoryLog.SetSecondLine(ResultType.Success, exact);
        }

        public IFileStructure SignAndSend()
        {
            return this;
        }

        public string Content { get; private set; }
    }
}
