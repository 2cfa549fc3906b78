// Stand-in for the "Putno" travel-insurance SOAP 1.1 service (not the real one). Routes by
// SOAPAction http://tempuri.org/IPutno/<Op>; options --agency CODE=SECRET[,CODE=SECRET...]
// (default AG1=SECRET). Each signature is checked as GarveDor builds it: agency code + SHA-512 of
// (parameter + secret word) as hex pairs joined by '-'.
// Premium rule: per traveler 2.00 a day of the trip (first and last day counted), times 1.5 at
// age 65 or more, times 0.5 under 18, times 1.3 for amateur sport, times 2 for pro sport, times 0.8
// for family, plus 1% of the trip price, rounded to cents.
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace StandIns;

public static class PutnoStandIn
{
    const string Tns = "http://tempuri.org/";
    const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    static readonly object Lock = new();
    static readonly Dictionary<string, string> Agencies = new();
    static readonly Dictionary<int, List<XmlElement>> Calculations = new();
    static readonly Dictionary<int, string> Policies = new();
    static int _nextId = 1000;

    public static Task Run(string[] args, int port)
    {
        foreach (var pair in (Program.Option(args, "--agency") ?? "AG1=SECRET").Split(','))
            Agencies[pair.Split('=')[0]] = pair.Split('=')[1];
        return Program.Serve(port, app => app.MapPost("/{**path}", async (HttpContext context) =>
        {
            var doc = new XmlDocument();
            doc.LoadXml(await new StreamReader(context.Request.Body).ReadToEndAsync());
            var op = context.Request.Headers["SOAPAction"].ToString().Trim('"').Replace(Tns + "IPutno/", "");
            var request = (XmlElement)doc.GetElementsByTagName(op, Tns)[0];
            string body;
            lock (Lock) body = request == null ? null : Handle(op, request);
            if (body == null)
            {
                context.Response.StatusCode = 500;
                await context.Response.WriteAsync(Envelope($"<s:Fault><faultcode>s:Client</faultcode><faultstring>unknown operation {op}</faultstring></s:Fault>"));
                return;
            }
            context.Response.ContentType = "text/xml; charset=utf-8";
            await context.Response.WriteAsync(Envelope(body));
        }));
    }

    static string Envelope(string body) => $"<s:Envelope xmlns:s=\"{Soap}\"><s:Body>{body}</s:Body></s:Envelope>";

    static string Value(XmlElement parent, string name) => parent[name, Tns]?.InnerText ?? "";

    static bool SignatureIsValid(XmlElement request, string parameter)
    {
        var signature = Value(request, "Signature");
        foreach (var agency in Agencies)
        {
            var hash = SHA512.HashData(Encoding.ASCII.GetBytes(parameter + agency.Value));
            if (signature == agency.Key + BitConverter.ToString(hash))
                return true;
        }
        return false;
    }

    static string Response(string op, string result, int errCode = 0, string errMsg = null) =>
        $"<{op}Response xmlns=\"{Tns}\">{(result == null ? "" : $"<{op}Result>{result}</{op}Result>")}" +
        $"<ErrCode>{errCode}</ErrCode>{(errMsg == null ? "" : $"<ErrMsg>{System.Security.SecurityElement.Escape(errMsg)}</ErrMsg>")}</{op}Response>";

    static string Handle(string op, XmlElement request)
    {
        int.TryParse(Value(request, "InsuranceId"), out var id);
        switch (op)
        {
            case "CalculateAndSave":
            {
                var travelers = request["EntryList", Tns]?.ChildNodes.OfType<XmlElement>().ToList() ?? new List<XmlElement>();
                if (travelers.Count == 0)
                    return Response(op, null, 3, "No travelers");
                if (!SignatureIsValid(request, Value(travelers[0], "Name") + Value(travelers[0], "Surname")))
                    return Response(op, null, 1, "Invalid signature");
                id = ++_nextId;
                foreach (var t in travelers)
                {
                    t["InsuranceID", Tns].InnerText = id.ToString();
                    t["PackageID", Tns].InnerText = "1";
                    t["Premium", Tns].InnerText = Premium(t).ToString(CultureInfo.InvariantCulture);
                    t["CalculationDateTime", Tns].InnerText = XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local);
                    t["Insurable", Tns].InnerText = "true";
                }
                Calculations[id] = travelers;
                return Response(op, string.Concat(travelers.Select(t => t.OuterXml)));
            }
            case "CreatePolicy":
                if (!SignatureIsValid(request, (id + 100).ToString()))
                    return Response(op, null, 1, "Invalid signature");
                if (!Calculations.ContainsKey(id))
                    return Response(op, null, 2, "Unknown insurance " + id);
                if (!Policies.ContainsKey(id))
                    Policies[id] = $"PO-{DateTime.Now:yyyy}-{id:D6}";
                return Response(op, Policies[id]);
            case "GetDocumentList":
                if (!SignatureIsValid(request, (id + 200).ToString()))
                    return Response(op, null, 1, "Invalid signature");
                if (!Policies.ContainsKey(id))
                    return Response(op, null, 2, "No policy for insurance " + id);
                return Response(op, string.Concat(Documents.Select((d, i) =>
                    $"<GenericList><ID>{i + 1}</ID><Type>{(int)d.Type}</Type><Name>{d.Name}</Name><Description>{d.Description}</Description></GenericList>")));
            case "GetDocument":
            {
                var name = Value(request, "Name");
                if (!SignatureIsValid(request, id + name))
                    return Response(op, null, 1, "Invalid signature");
                var document = Documents.FirstOrDefault(d => d.Name == name);
                if (!Policies.ContainsKey(id) || document.Name == null)
                    return Response(op, null, 2, "Unknown document " + name);
                return Response(op, Convert.ToBase64String(Pdf(document.Description, id)));
            }
            default:
                return null;
        }
    }

    static readonly (string Name, char Type, string Description)[] Documents =
    {
        ("Polica.pdf", 'P', "Polica putnog osiguranja"),
        ("Potvrda.pdf", 'C', "Potvrda o osiguranju")
    };

    static double Premium(XmlElement traveler)
    {
        DateTime Date(string name) => DateTime.Parse(Value(traveler, name), CultureInfo.InvariantCulture);
        bool Flag(string name) => Value(traveler, name) == "true";
        var start = Date("TripStart");
        var days = (Date("TripEnd") - start).Days + 1;
        var birth = Date("DateOfBirth");
        var age = start.Year - birth.Year - (start.DayOfYear < birth.DayOfYear ? 1 : 0);
        var premium = 2.0 * days;
        if (age >= 65) premium *= 1.5;
        if (age < 18) premium *= 0.5;
        if (Flag("AmateurSport")) premium *= 1.3;
        if (Flag("ProSport")) premium *= 2;
        if (Flag("Family")) premium *= 0.8;
        premium += double.Parse(Value(traveler, "TripPrice"), CultureInfo.InvariantCulture) * 0.01;
        return Math.Round(premium, 2);
    }

    /// <summary>A one-page PDF listing the policy number, the travelers and their premiums.</summary>
    static byte[] Pdf(string title, int id)
    {
        var lines = new List<string> { title, "Polica: " + Policies[id], "Osiguranje: " + id };
        foreach (var t in Calculations[id])
            lines.Add($"{Value(t, "Name")} {Value(t, "Surname")}  premija {Value(t, "Premium")}");
        var text = new StringBuilder("BT /F1 12 Tf 50 780 Td 16 TL\n");
        foreach (var line in lines)
        {
            var ascii = new string(line.Select(c => c < 128 ? c : '?').ToArray());
            text.Append('(').Append(ascii.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
        }
        text.Append("ET");
        var objects = new[]
        {
            "<< /Type /Catalog /Pages 2 0 R >>",
            "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
            "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
            $"<< /Length {text.Length} >>\nstream\n{text}\nendstream"
        };
        var pdf = new StringBuilder("%PDF-1.4\n");
        var offsets = new List<int>();
        for (var i = 0; i < objects.Length; i++)
        {
            offsets.Add(pdf.Length);
            pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
        }
        var xref = pdf.Length;
        pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
        foreach (var offset in offsets)
            pdf.Append($"{offset:D10} 00000 n \n");
        pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
        return Encoding.ASCII.GetBytes(pdf.ToString());
    }
}
