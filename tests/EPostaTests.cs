using System;
using System.Diagnostics;
using System.IO;
using System.Security;
using System.Security.Cryptography.Xml;
using System.Xml;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The eposta stand-in over HTTPS and a HOME whose Mono stores trust the test CA and hold the
    /// client certificate with its key and the server certificate.
    /// </summary>
    public sealed class EPostaFixture : IDisposable
    {
        public readonly StandIn EPosta = new StandIn("eposta");
        public readonly string Home = Run.TempDir();

        public EPostaFixture()
        {
            Tool("cert-sync", "--user ca.crt");
            Tool("certmgr", "-importKey -c -p test My client.pfx");
            Tool("certmgr", "-add -c My client.crt");
            Tool("certmgr", "-add -c My server.crt");
        }

        void Tool(string file, string args)
        {
            var info = Run.Info(file, args, Home);
            info.WorkingDirectory = Path.Combine(Run.Root, "stubs", "pki");
            using (var p = Process.Start(info))
            {
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
            }
        }

        public void Dispose() => EPosta.Dispose();
    }

    public class EPostaTests : IClassFixture<EPostaFixture>
    {
        const string Part = "001_eRacunSender";
        readonly EPostaFixture fixture;
        readonly string dir = Run.TempDir();

        public EPostaTests(EPostaFixture fixture)
        {
            this.fixture = fixture;
        }

        string Common => $"-servicetype eposta -url https://localhost:{fixture.EPosta.Port}/B2BFinaInvoiceWebService -outcert \"FISKAL 1\" -incert localhost -id 12345678901 ";

        (int Code, string Output) Sender(string args) => Run.Program(Part, "eRacunSender.exe", args, fixture.Home, dir);

        /// <summary>The sample UBL under a new name with its own invoice number.</summary>
        string Invoice(string number)
        {
            File.WriteAllText(Path.Combine(dir, number + ".xml"), File.ReadAllText(Run.Data("ubl.xml")).Replace("1-P1-1", number));
            return number + ".xml";
        }

        static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);

        [Fact]
        public void SendIsAcceptedOnceAndRejectedWhenRepeated()
        {
            var file = Invoice(Unique("S-"));
            var sent = Sender(Common + "-s " + file);
            Assert.Equal(0, sent.Code);
            Assert.Contains("Invoice received", sent.Output);
            Assert.StartsWith("EP", File.ReadAllText(Path.Combine(dir, file + ".result")));

            var repeated = Sender(Common + "-s " + file);
            Assert.Equal(10, repeated.Code);
            Assert.Contains("already received", repeated.Output);
        }

        [Fact]
        public void FileGenerationWritesASignedUblWithoutACall()
        {
            var number = Unique("G-");
            var result = Sender(Common.Replace(fixture.EPosta.Port.ToString(), "9") + "-output file -s " + Invoice(number));
            Assert.Equal(0, result.Code);
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.Load(Path.Combine(Run.BinDir(Part), "Output", number + "_ePostaUBL.xml"));
            var signed = new SignedXml(doc);
            signed.LoadXml((XmlElement)doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
            Assert.True(signed.CheckSignature());
            Assert.Equal(2, signed.SignedInfo.References.Count);
            Assert.Contains("hpracuni", doc.OuterXml);
        }

        [Fact]
        public void FolderConversionCopiesEachFile()
        {
            var folder = Path.Combine(dir, "in");
            Directory.CreateDirectory(folder);
            var a = Unique("A-");
            var b = Unique("B-");
            File.Copy(Run.Data("ubl.xml"), Path.Combine(folder, a + ".xml"));
            File.Copy(Run.Data("ubl.xml"), Path.Combine(folder, b + ".xml"));
            Assert.Equal(0, Sender(Common + "-s in").Code);
            var copy = File.ReadAllText(Path.Combine(Run.BinDir(Part), "Output", a + "_ePostaUBL.xml"));
            Assert.Contains("<cbc:ID>1-P1-1</cbc:ID>", copy);
            Assert.DoesNotContain("SignatureValue", copy);
            Assert.True(File.Exists(Path.Combine(Run.BinDir(Part), "Output", b + "_ePostaUBL.xml")));
        }

        [Fact]
        public void StatusMapsTheServiceStatusAndFailsForUnknownInvoices()
        {
            var number = Unique("T-");
            Assert.Equal(0, Sender(Common + "-s " + Invoice(number)).Code);
            Assert.Equal(0, Sender(Common + $"-status {number} status.xml -year 2026").Code);
            Assert.Contains("<Status>40</Status>", File.ReadAllText(Path.Combine(dir, "status.xml")));
            Assert.Equal(0, Sender(Common + $"-status {number} status.xml -year 2026").Code);
            var status = File.ReadAllText(Path.Combine(dir, "status.xml"));
            Assert.Contains("<Status>20</Status>", status);
            Assert.Contains($"<InterniBroj>{number}</InterniBroj>", status);

            Assert.Equal(10, Sender(Common + $"-status {number} status.xml -year 2025").Code);
        }

        [Fact]
        public void MarkupInTheInvoiceNumberIsEscaped()
        {
            var number = Unique("A&B-");
            File.WriteAllText(Path.Combine(dir, "amp.xml"), File.ReadAllText(Run.Data("ubl.xml")).Replace("1-P1-1", SecurityElement.Escape(number)));
            Assert.Equal(0, Sender(Common + "-s amp.xml").Code);
            Assert.Equal(0, Sender(Common + $"-status \"{number}\" status.xml -year 2026").Code);
            var status = new XmlDocument();
            status.Load(Path.Combine(dir, "status.xml"));
            Assert.Equal(number, status.SelectSingleNode("//InterniBroj").InnerText);
        }

        [Fact]
        public void ReceiveCountsTheBuyersInvoices()
        {
            Assert.Equal(0, Sender(Common + "-s " + Invoice(Unique("R-"))).Code);
            var result = Sender(Common.Replace("-id 12345678901", "-id 98765432109") + "-g list -startdate 2026-12-01 -enddate 2026-12-31");
            Assert.Equal(0, result.Code);
            Assert.Matches(@"Received [1-9]\d* invoices", result.Output);
            var none = Sender(Common + "-g list -startdate 2026-12-01 -enddate 2026-12-31");
            Assert.Contains("Received 0 invoices", none.Output);
        }

        [Fact]
        public void InvalidCallsExitOneAndUnknownCertificatesTen()
        {
            const string url = "-servicetype eposta -url https://localhost:9/x ";
            var noCertificates = Sender(url + "-outcert \"FISKAL 1\" -id 1 -s x.xml");
            Assert.Equal(1, noCertificates.Code);
            Assert.Contains("'-outcert' and '-incert'", noCertificates.Output);
            Assert.Contains("'-id' param must be provided", Sender(url + "-outcert \"FISKAL 1\" -incert localhost -s x.xml").Output);
            Assert.Equal(1, Sender(Common + "-res 1").Code);
            Assert.Equal(10, Sender(Common.Replace("FISKAL 1", "NOBODY") + "-s " + Invoice(Unique("N-"))).Code);
        }
    }
}
