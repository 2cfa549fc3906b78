// Stand-in for the tax authority's fiscalization service CIS (not the real one), plain HTTP SOAP.
// Routes by the element in the SOAP Body: EchoRequest is echoed; PoslovniProstorZahtjev,
// RacunZahtjev and ProvjeraZahtjev must carry a valid XML signature (reference #RacunZahtjev)
// by a certificate chained to the test CA whose subject holds the message's OIB. Premises are
// stored by OIB + mark (OznakaZatvaranja Z closes them); an invoice gets a new JIR and is stored
// by OIB + premises + device + number; a check reports each field that differs from the stored
// invoice. Answers are signed with --cert (default stubs/pki/server.pfx, password --password);
// errors come as tns:Greske with HTTP 500. Options: --ca (default stubs/pki/ca.crt).
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text.RegularExpressions;
using System.Xml;

namespace StandIns;

public static class CisStandIn
{
    const string Tns = "http://www.apis-it.hr/fin/2012/types/f73";
    const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    static readonly object Lock = new();
    /// <summary>
    /// Registered premises and accepted invoices live only in these in-process dictionaries and
    /// vanish when the process stops, whereas the real CIS keeps what it has received.
    /// </summary>
    static readonly Dictionary<string, bool> Premises = new();
    static readonly Dictionary<string, XmlElement> Invoices = new();
    static X509Certificate2 _signer, _ca;

    public static Task Run(string[] args, int port)
    {
        var pki = Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "pki");
        _signer = X509CertificateLoader.LoadPkcs12FromFile(Program.Option(args, "--cert") ?? Path.Combine(pki, "server.pfx"),
            Program.Option(args, "--password") ?? "test", X509KeyStorageFlags.Exportable);
        _ca = X509CertificateLoader.LoadCertificateFromFile(Program.Option(args, "--ca") ?? Path.Combine(pki, "ca.crt"));
        return Program.Serve(port, app => app.MapPost("/{**path}", async (HttpContext context) =>
        {
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(await new StreamReader(context.Request.Body).ReadToEndAsync());
            var request = doc.DocumentElement?.FirstChild?.FirstChild as XmlElement;
            string answer;
            int status;
            lock (Lock) (status, answer) = Handle(doc, request);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            await context.Response.WriteAsync(answer);
        }));
    }

    static string Envelope(string body) => $"<soap:Envelope xmlns:soap=\"{Soap}\"><soap:Body>{body}</soap:Body></soap:Envelope>";

    static (int, string) Handle(XmlDocument doc, XmlElement request)
    {
        if (request == null || request.NamespaceURI != Tns)
            return (500, Envelope("<soap:Fault><faultcode>soap:Client</faultcode><faultstring>Nepoznata poruka</faultstring></soap:Fault>"));
        if (request.LocalName == "EchoRequest")
            return (200, Envelope($"<tns:EchoResponse xmlns:tns=\"{Tns}\">{System.Security.SecurityElement.Escape(request.InnerText)}</tns:EchoResponse>"));

        var ns = new XmlNamespaceManager(doc.NameTable);
        ns.AddNamespace("tns", Tns);
        string Value(string xpath) => request.SelectSingleNode(xpath, ns)?.InnerText;
        var errors = new List<(string Code, string Message)>();
        void Check(bool ok, string code, string message) { if (!ok) errors.Add((code, message)); }

        var oib = Value("tns:PoslovniProstor/tns:Oib|tns:Racun/tns:Oib");
        var certificate = VerifiedSigner(doc, request);
        Check(certificate != null, "s004", "Neispravan digitalni potpis.");
        Check(certificate == null || oib != null && certificate.Subject.Contains(oib), "s005", "OIB iz poruke zahtjeva nije jednak OIB-u iz certifikata.");
        Check(Regex.IsMatch(Value("tns:Zaglavlje/tns:DatumVrijeme") ?? "", @"^\d{2}\.\d{2}\.\d{4}T\d{2}:\d{2}:\d{2}$"), "s001", "Neispravan format polja DatumVrijeme.");
        Check(Regex.IsMatch(oib ?? "", @"^\d{11}$"), "s001", "Neispravan format polja Oib.");

        string name, content = "";
        switch (request.LocalName)
        {
            case "PoslovniProstorZahtjev":
                name = "PoslovniProstorOdgovor";
                var mark = Value("tns:PoslovniProstor/tns:OznPoslProstora") ?? "";
                Check(Regex.IsMatch(mark, @"^[0-9a-zA-Z]{1,20}$"), "s001", "Neispravan format polja OznPoslProstora.");
                Check(!string.IsNullOrWhiteSpace(Value("tns:PoslovniProstor/tns:RadnoVrijeme")), "s001", "Polje RadnoVrijeme je obavezno.");
                Check(Regex.IsMatch(Value("tns:PoslovniProstor/tns:DatumPocetkaPrimjene") ?? "", @"^\d{2}\.\d{2}\.\d{4}$"), "s001", "Neispravan format polja DatumPocetkaPrimjene.");
                Check(Regex.IsMatch(Value("tns:PoslovniProstor/tns:SpecNamj") ?? "", @"^\d{11}$"), "s001", "Neispravan format polja SpecNamj.");
                var closing = Value("tns:PoslovniProstor/tns:OznakaZatvaranja") == "Z";
                Check(!closing || Premises.ContainsKey(oib + "/" + mark), "p001", "Poslovni prostor koji se zatvara nije prijavljen.");
                if (errors.Count == 0)
                    Premises[oib + "/" + mark] = !closing;
                break;
            case "RacunZahtjev":
                name = "RacunOdgovor";
                Check(Regex.IsMatch(Value("tns:Racun/tns:ZastKod") ?? "", "^[0-9a-f]{32}$"), "s001", "Neispravan format polja ZastKod.");
                Check(Regex.IsMatch(Value("tns:Racun/tns:IznosUkupno") ?? "", @"^-?\d{1,15}\.\d{2}$"), "s001", "Neispravan format polja IznosUkupno.");
                if (errors.Count == 0)
                {
                    var jir = Guid.NewGuid().ToString();
                    var racun = (XmlElement)request.SelectSingleNode("tns:Racun", ns);
                    Invoices[InvoiceKey(racun, ns)] = racun;
                    content = $"<tns:Jir>{jir}</tns:Jir>";
                }
                break;
            case "ProvjeraZahtjev":
                name = "ProvjeraOdgovor";
                var received = (XmlElement)request.SelectSingleNode("tns:Racun", ns);
                if (received != null)
                {
                    content = received.OuterXml.Replace($" xmlns:tns=\"{Tns}\"", "");
                    if (!Invoices.TryGetValue(InvoiceKey(received, ns), out var stored))
                        errors.Add(("p002", "Račun nije zaprimljen."));
                    else
                        foreach (var field in received.ChildNodes.OfType<XmlElement>().Select(e => e.LocalName).Union(stored.ChildNodes.OfType<XmlElement>().Select(e => e.LocalName)))
                            Check(received[field, Tns]?.InnerText == stored[field, Tns]?.InnerText, "p003", $"Vrijednost polja {field} razlikuje se od zaprimljenog računa.");
                }
                break;
            default:
                return (500, Envelope("<soap:Fault><faultcode>soap:Client</faultcode><faultstring>Nepoznata poruka</faultstring></soap:Fault>"));
        }

        var greske = errors.Count == 0 ? "" : "<tns:Greske>" + string.Concat(errors.Select(e =>
            $"<tns:Greska><tns:SifraGreske>{e.Code}</tns:SifraGreske><tns:PorukaGreske>{System.Security.SecurityElement.Escape(e.Message)}</tns:PorukaGreske></tns:Greska>")) + "</tns:Greske>";
        var zaglavlje = $"<tns:Zaglavlje><tns:IdPoruke>{Value("tns:Zaglavlje/tns:IdPoruke")}</tns:IdPoruke><tns:DatumVrijeme>{DateTime.Now:dd.MM.yyyyTHH:mm:ss}</tns:DatumVrijeme></tns:Zaglavlje>";
        var answer = new XmlDocument { PreserveWhitespace = true };
        answer.LoadXml(Envelope($"<tns:{name} xmlns:tns=\"{Tns}\" Id=\"{name}\">{zaglavlje}{content}{greske}</tns:{name}>"));
        Sign(answer, name);
        return (errors.Count == 0 ? 200 : 500, answer.OuterXml);
    }

    static string InvoiceKey(XmlElement racun, XmlNamespaceManager ns) =>
        string.Join("/", new[] { "tns:Oib", "tns:BrRac/tns:OznPosPr", "tns:BrRac/tns:OznNapUr", "tns:BrRac/tns:BrOznRac" }.Select(x => racun.SelectSingleNode(x, ns)?.InnerText));

    /// <summary>The signing certificate when the signature holds and chains to the CA; else null.</summary>
    static X509Certificate2 VerifiedSigner(XmlDocument doc, XmlElement request)
    {
        try
        {
            var element = request.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl).OfType<XmlElement>().FirstOrDefault();
            if (element == null)
                return null;
            var signed = new SignedXml(doc);
            signed.LoadXml(element);
            if (signed.SignedInfo.References.Count != 1 || ((Reference)signed.SignedInfo.References[0]).Uri != "#RacunZahtjev")
                return null;
            var certificate = signed.KeyInfo.OfType<KeyInfoX509Data>().SelectMany(d => d.Certificates.OfType<X509Certificate2>()).FirstOrDefault();
            if (certificate == null || !signed.CheckSignature(certificate, true))
                return null;
            using var chain = new X509Chain();
            chain.ChainPolicy.TrustMode = X509ChainTrustMode.CustomRootTrust;
            // Any certificate chaining to the --ca file is accepted and revocation is not checked,
            // whereas the real CIS accepts only fiscalization certificates issued by FINA.
            chain.ChainPolicy.CustomTrustStore.Add(_ca);
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            return chain.Build(certificate) ? certificate : null;
        }
        catch (System.Security.Cryptography.CryptographicException)
        {
            return null;
        }
    }

    static void Sign(XmlDocument answer, string id)
    {
        var target = (XmlElement)answer.GetElementsByTagName("tns:" + id)[0];
        var signed = new SignedXml(answer) { SigningKey = _signer.GetRSAPrivateKey() };
        signed.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
        var reference = new Reference("#" + id);
        reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
        reference.AddTransform(new XmlDsigExcC14NTransform());
        signed.AddReference(reference);
        var keyInfo = new KeyInfo();
        keyInfo.AddClause(new KeyInfoX509Data(_signer));
        signed.KeyInfo = keyInfo;
        signed.ComputeSignature();
        target.AppendChild(answer.ImportNode(signed.GetXml(), true));
    }
}
