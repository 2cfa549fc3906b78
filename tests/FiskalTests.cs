using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Two cis stand-ins (one signing with a certificate nobody trusts), a HOME whose Mono store
    /// trusts the test CA, and Fiskal.exe.config pointing at the first stand-in.
    /// </summary>
    public sealed class FiskalFixture : IDisposable
    {
        public readonly StandIn Cis = new StandIn("cis");
        public readonly StandIn Untrusted = new StandIn("cis", "--cert \"" + Pki("untrusted.pfx") + "\"");
        public readonly string Home = Run.TempDir();
        readonly string config = Path.Combine(Run.BinDir("002_Fiskal"), "Fiskal.exe.config");
        readonly string original;

        public static string Pki(string name) => Path.Combine(Run.Root, "stubs", "pki", name);

        public FiskalFixture()
        {
            using (var sync = Process.Start(Run.Info("cert-sync", "--user \"" + Pki("ca.crt") + "\"", Home)))
            {
                sync.StandardOutput.ReadToEnd();
                sync.WaitForExit();
            }
            original = File.ReadAllText(config);
            UseService(Cis);
        }

        public void UseService(StandIn cis, string certificateName = "localhost")
        {
            File.WriteAllText(config, original.Replace("<appSettings>",
                $"<appSettings><add key=\"cisDemoUrl\" value=\"{cis.Address}/FiskalizacijaServiceTest\" /><add key=\"cisDemoCertificate\" value=\"{certificateName}\" />"));
        }

        public void Dispose()
        {
            File.WriteAllText(config, original);
            Cis.Dispose();
            Untrusted.Dispose();
        }
    }

    public class FiskalTests : IClassFixture<FiskalFixture>
    {
        static readonly Encoding Cp1250 = Encoding.GetEncoding(1250);
        static readonly string Certificate = $"-c \"{FiskalFixture.Pki("client.pfx")}\" -p test";
        readonly FiskalFixture fixture;
        readonly string dir = Run.TempDir();

        public FiskalTests(FiskalFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>Runs Fiskal in a fresh folder on the given input; returns the exit code and the output file's lines.</summary>
        (int Code, string[] Lines) Fiskal(string args, string input = null, string output = "jir.txt")
        {
            if (input != null)
                File.WriteAllText(Path.Combine(dir, "in.txt"), input, Cp1250);
            var code = Run.Program("002_Fiskal", "Fiskal.exe", args, fixture.Home, dir).Code;
            var file = Path.Combine(dir, output);
            return (code, File.Exists(file) ? File.ReadAllLines(file, Cp1250) : new string[0]);
        }

        static string Premises(string mark, string closing = "", string other = "", string street = "Ilica") =>
            $"12345678901;{mark};Pon-Pet 08-16;01.01.2027;{street};1;;10000;Zagreb;Zagreb;{closing};12345678901;{other}";

        [Fact]
        public void EchoReturnsTheText()
        {
            var result = Fiskal("-t 2 -i in.txt -o echo.txt", "Pozdrav CIS\n", "echo.txt");
            Assert.Equal(0, result.Code);
            Assert.Equal(new[] { "Pozdrav CIS" }, result.Lines);
        }

        [Fact]
        public void PremisesAreRegisteredClosedAndChecked()
        {
            var registered = Fiskal($"-t 1 -i in.txt {Certificate}", File.ReadAllText(Run.Data("prostor.txt")));
            Assert.Equal(0, registered.Code);
            Assert.Equal(new[] { ";" }, registered.Lines);
            Assert.Equal(new[] { ";" }, Fiskal($"-t 1 -i in.txt {Certificate}", Premises("POS1", "Z")).Lines);

            var unknown = Fiskal($"-t 1 -i in.txt {Certificate}", Premises("NEMA", "Z"));
            Assert.Equal(new[] { ";", "p001;Poslovni prostor koji se zatvara nije prijavljen." }, unknown.Lines);

            var twelve = Fiskal($"-t 1 -i in.txt {Certificate}", Premises("POS2").Substring(0, Premises("POS2").LastIndexOf(';')));
            Assert.Equal(1, twelve.Code);
            Assert.StartsWith("19;", twelve.Lines[1]);

            var both = Fiskal($"-t 1 -i in.txt {Certificate}", Premises("POS3", other: "Kiosk"));
            Assert.Equal(1, both.Code);
            Assert.StartsWith("21;", both.Lines[1]);
        }

        [Fact]
        public void ArgumentAndInputErrorsGoToTheOutputFile()
        {
            var noType = Fiskal("-i in.txt", "x");
            Assert.Equal(1, noType.Code);
            Assert.Equal(new[] { ";", "24;Neispravni argumenti komandne linije." }, noType.Lines);

            var missing = Fiskal("-t 2 -i nema.txt");
            Assert.Equal(1, missing.Code);
            Assert.StartsWith("3;", missing.Lines[1]);

            var empty = Fiskal("-t 2 -i in.txt", "  \n");
            Assert.Equal(1, empty.Code);
            Assert.Equal("1;Datoteka 'in.txt' je prazna.", empty.Lines[1]);

            var password = Fiskal($"-t 1 -i in.txt -c \"{FiskalFixture.Pki("client.pfx")}\" -p wrong", Premises("POS4"));
            Assert.Equal(1, password.Code);
            Assert.StartsWith("22;", password.Lines[1]);
        }

        [Fact]
        public void ProductionWithoutLicenceIsRefused()
        {
            var result = Fiskal("-t 2 -i in.txt -demo 0", "Pozdrav");
            Assert.Equal(1, result.Code);
            Assert.Equal(new[] { ";", "25;Nije dozvoljeno korištenje u produkcijske svrhe bez licence." }, result.Lines);
        }

        [Fact]
        public void ResponseSignedByUntrustedCertificateIsRejected()
        {
            try
            {
                fixture.UseService(fixture.Untrusted);
                var result = Fiskal($"-t 1 -i in.txt {Certificate}", Premises("POS5"));
                Assert.Equal(1, result.Code);
                Assert.StartsWith("13;", result.Lines[1]);

                fixture.UseService(fixture.Cis, "fiskalcistest");
                var otherSigner = Fiskal($"-t 1 -i in.txt {Certificate}", Premises("POS6"));
                Assert.Equal(1, otherSigner.Code);
                Assert.StartsWith("13;", otherSigner.Lines[1]);
            }
            finally
            {
                fixture.UseService(fixture.Cis);
            }
        }

        [Fact]
        public void DebugAndHistoryFilesAreWritten()
        {
            Fiskal("-t 2 -i in.txt -o echo.txt -debug -history h.txt", "Jedan");
            Fiskal("-t 2 -i in.txt -o echo.txt -history h.txt", "Dva");
            Assert.Contains("DEBUG0001", File.ReadAllText(Path.Combine(dir, "debug.txt"), Cp1250));
            var history = File.ReadAllLines(Path.Combine(dir, "h.txt"));
            Assert.Equal(4, history.Length);
            Assert.EndsWith(";Echo;", history[0]);
            Assert.Equal("Success;Dva", history[3]);
        }

        [Fact]
        public void InvoiceGetsJirAndZkiAndTheCheckComparesIt()
        {
            var invoice = File.ReadAllText(Run.Data("racun.txt")).Replace(";1;POS1;", $";{Environment.TickCount & 0xFFFF};POS1;");
            var sent = Fiskal($"-t 0 -i in.txt {Certificate}", invoice);
            Assert.Equal(0, sent.Code);
            Assert.Single(sent.Lines);
            var parts = sent.Lines[0].Split(';');
            Assert.True(Guid.TryParse(parts[0], out _));
            Assert.Matches("^[0-9a-f]{32}$", parts[1]);

            var check = Fiskal($"-t 3 -i in.txt {Certificate}", invoice);
            Assert.Equal(0, check.Code);
            Assert.Equal(new[] { ";" + parts[1] }, check.Lines);

            var changed = Fiskal($"-t 3 -i in.txt {Certificate}", invoice.Replace(";137.50;", ";138.50;"));
            Assert.Contains(changed.Lines, l => l.StartsWith("p003;Vrijednost polja IznosUkupno"));
        }

        [Fact]
        public void ZkiMatchesAnIndependentComputation()
        {
            var sent = Fiskal($"-t 0 -i in.txt {Certificate}", File.ReadAllText(Run.Data("racun.txt")).Replace(";1;POS1;", ";99;POS1;"));
            var input = Path.Combine(dir, "zki.txt");
            File.WriteAllText(input, "1234567890114.12.2026 10:15:0099POS11137.50");
            var info = Run.Info("bash", $"-c \"openssl dgst -sha1 -sign '{FiskalFixture.Pki("client.key")}' '{input}' | md5sum\"");
            using (var openssl = Process.Start(info))
            {
                var expected = openssl.StandardOutput.ReadToEnd().Split(' ')[0];
                openssl.WaitForExit();
                Assert.Equal(expected, sent.Lines[0].Split(';')[1]);
            }
        }

        [Fact]
        public void InvoiceInputErrorsNameTheCode()
        {
            var invoice = File.ReadAllText(Run.Data("racun.txt"));
            Assert.StartsWith("19;", Fiskal($"-t 0 -i in.txt {Certificate}", invoice.Replace(";0;;12345678901", ";0;")).Lines[1]);
            Assert.StartsWith("16;", Fiskal($"-t 0 -i in.txt {Certificate}", invoice.Replace("14.12.2026T10:15:00", "2026-12-14")).Lines[1]);
            Assert.StartsWith("17;", Fiskal($"-t 0 -i in.txt {Certificate}", invoice.Replace(";137.50;", ";13a.50;")).Lines[1]);
            var method = Fiskal($"-t 0 -i in.txt {Certificate}", invoice.Replace(";G;", ";X;"));
            Assert.Equal(1, method.Code);
            Assert.StartsWith("18;", method.Lines[1]);
            Assert.StartsWith("20;", Fiskal($"-t 0 -i in.txt {Certificate}", invoice + "PDV;25.00;100.00\n").Lines[1]);
        }
    }
}
