// Stand-in for the FINA B2G e-invoice service used through "eposta" (not the real one): SOAP 1.1
// over HTTPS with stubs/pki/server.pfx (--cert, --password). Routes by SOAPAction:
// urn:#sendB2GOutgoingInvoice decodes the UBL, verifies its XML signature and that
// SupplierInvoiceID and BuyerID match the UBL's cbc:ID and buyer EndpointID, and stores it
// (ACCEPTED; REJECTED with a reason otherwise, or for an invoice already stored);
// urn:#getB2GOutgoingInvoiceStatus answers the stored invoice's status: the first query
// RECEIVED, every later one APPROVED; urn:#getInvoiceList counts the stored invoices of a buyer
// whose IssueDate falls in the range.
using System.Globalization;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace StandIns;

public static class EPostaStandIn
{
    const string Box = "http://fina.hr/eracun/boxwebservicecomponents";
    const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
    const string Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
    record Invoice(string SupplierId, string Number, string BuyerId, DateTime IssueDate, DateTime Received, string InvoiceId)
    {
        public int Queries { get; set; }
    }

    static readonly object Lock = new();
    /// <summary>
    /// Received invoices exist only in this in-process list and are lost when the process stops,
    /// unlike the real service, which keeps them.
    /// </summary>
    static readonly List<Invoice> Invoices = new();

    public static Task Run(string[] args, int port)
    {
        var pki = Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "pki");
        var certificate = X509CertificateLoader.LoadPkcs12FromFile(Program.Option(args, "--cert") ?? Path.Combine(pki, "server.pfx"),
            Program.Option(args, "--password") ?? "test");
        return Program.Serve(port, app => app.MapPost("/{**path}", async (HttpContext context) =>
        {
            var doc = new XmlDocument();
            doc.LoadXml(await new StreamReader(context.Request.Body).ReadToEndAsync());
            var action = context.Request.Headers["SOAPAction"].ToString().Trim('"').Replace("urn:#", "");
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("b", Box);
            ns.AddNamespace("op", "http://fina.hr/ebox/ws/" + char.ToUpper(action[0]) + action.Substring(1) + "/v0.1");
            string Value(string xpath) => doc.SelectSingleNode(xpath, ns)?.InnerText?.Trim() ?? "";
            string body;
            lock (Lock)
                body = action switch
                {
                    "sendB2GOutgoingInvoice" => Send(Value("//b:HeaderSupplier/b:SupplierID"), Value("//op:SupplierInvoiceID"), Value("//op:BuyerID"), Value("//op:InvoiceEnvelope")),
                    "getB2GOutgoingInvoiceStatus" => Status(Value("//b:HeaderSupplier/b:SupplierID"), Value("//op:SupplierInvoiceID"), Value("//op:InvoiceYear")),
                    "getInvoiceList" => List(Value("//b:HeaderBuyer/b:BuyerID"), Value("//b:DateRange/b:From"), Value("//b:DateRange/b:To")),
                    _ => null
                };
            context.Response.StatusCode = body == null ? 500 : 200;
            context.Response.ContentType = "text/xml; charset=utf-8";
            await context.Response.WriteAsync("<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\"><soapenv:Body>" +
                (body ?? $"<soapenv:Fault><faultcode>soapenv:Client</faultcode><faultstring>Unknown action {SecurityElement.Escape(action)}</faultstring></soapenv:Fault>") +
                "</soapenv:Body></soapenv:Envelope>");
        }), listen => listen.UseHttps(certificate));
    }

    static string Ack(string op, bool accepted, short code, string text, string data = "") =>
        $"<ns:{op}AckMsg xmlns:ns=\"http://fina.hr/ebox/ws/{op}/v0.1\" xmlns=\"{Box}\"><MessageAck><AckStatus>{(accepted ? "ACCEPTED" : "REJECTED")}</AckStatus>" +
        $"<AckStatusCode>{code}</AckStatusCode><AckStatusText>{SecurityElement.Escape(text)}</AckStatusText></MessageAck>{data}</ns:{op}AckMsg>";

    static string Send(string supplierId, string supplierInvoiceId, string buyerId, string envelope)
    {
        const string op = "SendB2GOutgoingInvoice";
        var ubl = new XmlDocument { PreserveWhitespace = true };
        try
        {
            ubl.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(envelope)));
        }
        catch (Exception e) when (e is FormatException || e is XmlException)
        {
            return Ack(op, false, 101, "InvoiceEnvelope is not a UBL document: " + e.Message);
        }
        var ns = new XmlNamespaceManager(ubl.NameTable);
        ns.AddNamespace("cbc", Cbc);
        ns.AddNamespace("cac", Cac);
        string Text(string xpath) => ubl.SelectSingleNode(xpath, ns)?.InnerText ?? "";

        var signature = ubl.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl).OfType<XmlElement>().FirstOrDefault();
        var signed = new SignedXml(ubl);
        if (signature == null)
            return Ack(op, false, 102, "The invoice is not signed");
        signed.LoadXml(signature);
        var signer = signed.KeyInfo.OfType<KeyInfoX509Data>().SelectMany(d => d.Certificates.OfType<X509Certificate2>()).FirstOrDefault();
        if (signer == null || !signed.CheckSignature(signer, true))
            return Ack(op, false, 103, "The invoice's signature is not valid");
        var number = Text("/*/cbc:ID");
        if (number != supplierInvoiceId)
            return Ack(op, false, 104, $"SupplierInvoiceID {supplierInvoiceId} is not the invoice's ID {number}");
        var buyer = "9934:" + Text("//cac:AccountingCustomerParty/cac:Party/cbc:EndpointID");
        if (buyer != buyerId)
            return Ack(op, false, 105, $"BuyerID {buyerId} is not the invoice's buyer {buyer}");
        if (Invoices.Any(i => i.SupplierId == supplierId && i.Number == number))
            return Ack(op, false, 106, $"Invoice {number} was already received");
        DateTime.TryParse(Text("/*/cbc:IssueDate"), CultureInfo.InvariantCulture, DateTimeStyles.None, out var issued);
        Invoices.Add(new Invoice(supplierId, number, buyer, issued, DateTime.Now, (Invoices.Count + 5001).ToString()));
        return Ack(op, true, 0, "Invoice received");
    }

    static string Status(string supplierId, string supplierInvoiceId, string year)
    {
        const string op = "GetB2GOutgoingInvoiceStatus";
        var invoice = Invoices.FirstOrDefault(i => i.SupplierId == supplierId && i.Number == supplierInvoiceId && i.IssueDate.Year.ToString() == year);
        if (invoice == null)
            return Ack(op, false, 201, $"Invoice {supplierInvoiceId} of {year} is not known");
        // Here a repeated query alone turns an invoice APPROVED; in the real service the status
        // changes only as the buyer handles the invoice, however often it is queried.
        var status = invoice.Queries++ == 0 ? "RECEIVED" : "APPROVED";
        return Ack(op, true, 0, "OK",
            $"<ns:B2GOutgoingInvoiceStatus><ns:InvoiceID>{invoice.InvoiceId}</ns:InvoiceID><ns:SupplierID>{SecurityElement.Escape(supplierId)}</ns:SupplierID>" +
            $"<ns:SupplierInvoiceID>{SecurityElement.Escape(invoice.Number)}</ns:SupplierInvoiceID><ns:InvoiceTimestamp>{invoice.Received:s}</ns:InvoiceTimestamp>" +
            $"<DocumentStatus><StatusCode>{status}</StatusCode><StatusText>{status}</StatusText><Note>Status {status}</Note></DocumentStatus></ns:B2GOutgoingInvoiceStatus>");
    }

    static string List(string buyerId, string from, string to)
    {
        var start = DateTime.Parse(from, CultureInfo.InvariantCulture).Date;
        var end = DateTime.Parse(to, CultureInfo.InvariantCulture).Date;
        var count = Invoices.Count(i => (i.BuyerId == buyerId || i.BuyerId.EndsWith(":" + buyerId)) && i.IssueDate >= start && i.IssueDate <= end);
        return Ack("GetInvoiceList", true, 0, "OK",
            $"<ns:InvoiceList><Paging><PageStart>1</PageStart><PageCount>100</PageCount><TotalRowCount>{count}</TotalRowCount></Paging></ns:InvoiceList>");
    }
}
