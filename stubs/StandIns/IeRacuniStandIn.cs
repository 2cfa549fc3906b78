// Stand-in for the ieracuni e-invoice import service, plain HTTP (not the real service).
// Options: --user U --pass P (Basic auth), --oib O and --token T (the OIB and TOKEN headers).
// POST {type, document (base64 XML)} answers {"importId": ...}, a new upper-case id.
using System.Text;
using System.Text.Json.Nodes;
using System.Xml;

namespace StandIns;

public static class IeRacuniStandIn
{
    public static Task Run(string[] args, int port)
    {
        var basic = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(
            (Program.Option(args, "--user") ?? "api") + ":" + (Program.Option(args, "--pass") ?? "secret")));
        var oib = Program.Option(args, "--oib") ?? "12345678901";
        var token = Program.Option(args, "--token") ?? "token";
        return Program.Serve(port, app => app.MapPost("/{**path}", async (HttpContext context) =>
        {
            var headers = context.Request.Headers;
            if (headers.Authorization != basic || headers["OIB"] != oib || headers["TOKEN"] != token)
            {
                context.Response.StatusCode = 401;
                await Program.Json(context, new { error = "Unauthorized" });
                return;
            }
            try
            {
                var request = JsonNode.Parse(await new StreamReader(context.Request.Body).ReadToEndAsync());
                var document = Encoding.UTF8.GetString(Convert.FromBase64String(request?["document"]?.GetValue<string>() ?? ""));
                new XmlDocument().LoadXml(document);
                await Program.Json(context, new { importId = Guid.NewGuid().ToString("N").ToUpperInvariant() });
            }
            catch (Exception e) when (e is FormatException || e is XmlException || e is System.Text.Json.JsonException)
            {
                context.Response.StatusCode = 400;
                await Program.Json(context, new { error = "Invalid document: " + e.Message });
            }
        }));
    }
}
