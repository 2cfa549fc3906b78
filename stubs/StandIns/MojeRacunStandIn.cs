// Stand-in for the mojeracun (and pondi) e-invoice service, plain HTTP with JSON requests (not
// the real service). Options: --user U --pass P --oib O, the only credentials it accepts.
// POST .../Send stores a UBL document under a new id; .../Resend/{id}; .../GetStatus/{id}
// answers XML about a stored document; .../Receive answers XML of the stored documents that fit
// container (outbox: sent by this OIB, inbox: addressed to it), type (1 invoice, 2 credit note)
// and the IssueDate range. State is kept in memory.
using System.Globalization;
using System.Security;
using System.Text;
using System.Text.Json.Nodes;
using System.Xml;

namespace StandIns;

public static class MojeRacunStandIn
{
    const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
    const string Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
    record Document(int Id, string Number, string SupplierOib, string SupplierName, string BuyerOib, int Type, DateTime IssueDate, DateTime Received);

    static readonly object Lock = new();
    static readonly List<Document> Documents = new();

    public static Task Run(string[] args, int port)
    {
        var user = Program.Option(args, "--user") ?? "user";
        var pass = Program.Option(args, "--pass") ?? "pass";
        var oib = Program.Option(args, "--oib") ?? "12345678901";
        return Program.Serve(port, app => app.MapPost("/{**path}", async (HttpContext context) =>
        {
            var path = context.Request.Path.Value ?? "";
            var request = JsonNode.Parse(await new StreamReader(context.Request.Body).ReadToEndAsync())?.AsObject();
            string Field(string name) => request?[name]?.GetValue<string>() ?? "";
            if (Field("id") != user || Field("pass") != pass || Field("oib") != oib)
            {
                await Program.Json(context, new { Status = "error", Message = "Invalid credentials" });
                return;
            }
            var segments = path.Trim('/').Split('/');
            var action = segments.Length > 1 && int.TryParse(segments[^1], out _) ? segments[^2] : segments[^1];
            int.TryParse(segments[^1], out var id);
            Document found;
            lock (Lock) found = Documents.FirstOrDefault(d => d.Id == id);
            switch (action)
            {
                case "Send":
                    await Program.Json(context, Send(Field("file"), oib));
                    break;
                case "Resend" when found != null:
                    await Program.Json(context, new { Status = "ok", Message = $"Document {id} sent again" });
                    break;
                case "GetStatus" when found != null:
                    await Xml(context, new[] { found });
                    break;
                case "Receive":
                    var from = DateTimeOffset.Parse(Field("startdate"), CultureInfo.InvariantCulture).Date;
                    var to = DateTimeOffset.Parse(Field("enddate"), CultureInfo.InvariantCulture).Date;
                    var inbox = Field("container").ToLower() == "inbox";
                    List<Document> list;
                    lock (Lock)
                        list = Documents.Where(d => (inbox ? d.BuyerOib : d.SupplierOib) == oib && d.Type.ToString() == Field("type")
                                                    && d.IssueDate >= from && d.IssueDate <= to).ToList();
                    await Xml(context, list);
                    break;
                default:
                    await Program.Json(context, new { error = $"Unknown document {segments[^1]}" });
                    break;
            }
        }));
    }

    static object Send(string file, string oib)
    {
        var doc = new XmlDocument();
        try
        {
            doc.LoadXml(file);
        }
        catch (XmlException e)
        {
            return new { error = "Malformed document: " + e.Message };
        }
        var ns = new XmlNamespaceManager(doc.NameTable);
        ns.AddNamespace("cbc", Cbc);
        ns.AddNamespace("cac", Cac);
        string Text(string xpath) => doc.SelectSingleNode(xpath, ns)?.InnerText ?? "";
        var number = Text("/*/cbc:ID");
        if (number == "" || !DateTime.TryParse(Text("/*/cbc:IssueDate"), CultureInfo.InvariantCulture, DateTimeStyles.None, out var issued))
            return new { error = "Malformed document: no cbc:ID or cbc:IssueDate" };
        var supplier = Text("//cac:AccountingSupplierParty//cbc:EndpointID");
        lock (Lock)
        {
            if (Documents.Any(d => d.Number == number && d.SupplierOib == supplier))
                return new { error = $"Document {number} was already sent" };
            var stored = new Document(Documents.Count + 1001, number, supplier, Text("//cac:AccountingSupplierParty//cac:PartyLegalEntity/cbc:RegistrationName"),
                Text("//cac:AccountingCustomerParty//cbc:EndpointID"), doc.DocumentElement.LocalName == "CreditNote" ? 2 : 1, issued, DateTime.Now);
            Documents.Add(stored);
            return new { id = stored.Id };
        }
    }

    /// <summary>Status list of documents; a document counts as delivered (30) a minute after it arrived.</summary>
    static Task Xml(HttpContext context, IEnumerable<Document> documents)
    {
        var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<ArrayOfMerRacunStatus>\n");
        foreach (var d in documents)
            sb.Append($"  <merRacunStatus><ID>{d.Id}</ID><InterniBroj>{SecurityElement.Escape(d.Number)}</InterniBroj>" +
                      $"<SupplierName>{SecurityElement.Escape(d.SupplierName)}</SupplierName><SupplierID>{d.SupplierOib}</SupplierID>" +
                      $"<Status>{((DateTime.Now - d.Received).TotalMinutes >= 1 ? 30 : 20)}</Status><Type>{d.Type}</Type>" +
                      $"<IssueDate>{d.IssueDate:yyyy-MM-dd}</IssueDate><UpdateDate>{d.Received:s}</UpdateDate><Imported>false</Imported></merRacunStatus>\n");
        sb.Append("</ArrayOfMerRacunStatus>\n");
        context.Response.ContentType = "text/xml; charset=utf-8";
        return context.Response.WriteAsync(sb.ToString());
    }
}
