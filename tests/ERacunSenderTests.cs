using System.IO;
using Xunit;

namespace Tests
{
    public class ERacunSenderTests
    {
        const string Part = "001_eRacunSender";
        const string Credentials = "-un demo -pw pw -oib 12345678901 -id SW1";

        static (int Code, string Output) Sender(string args, string cwd = null) =>
            Run.Program(Part, "eRacunSender.exe", args, cwd: cwd);

        static string Ubl(string dir)
        {
            File.Copy(Run.Data("ubl.xml"), Path.Combine(dir, "ubl.xml"));
            return "ubl.xml";
        }

        [Theory]
        [InlineData("mojeracun")]
        [InlineData("pondi")]
        public void SendResendStatusAndReceiveAgainstTheService(string service)
        {
            using (var stand = new StandIn("mojeracun", "--user demo --pass pw --oib 12345678901"))
            {
                var dir = Run.TempDir();
                var common = $"-servicetype {service} -url {stand.Address}/apis/v2/invoices/Send {Credentials} ";
                Assert.Equal(0, Sender(common + "-s " + Ubl(dir), dir).Code);
                var id = File.ReadAllText(Path.Combine(dir, "ubl.xml.result"));
                Assert.Equal("1001", id);

                Assert.Equal(0, Sender(common + "-res " + id).Code);
                Assert.Equal(10, Sender(common + "-res 999").Code);

                var status = Path.Combine(dir, "status.xml");
                Assert.Equal(0, Sender(common + $"-status {id} \"{status}\"").Code);
                Assert.Contains("<InterniBroj>1-P1-1</InterniBroj>", File.ReadAllText(status));

                var received = Path.Combine(dir, "received.xml");
                Assert.Equal(0, Sender(common + $"-g \"{received}\" -container outbox -type 1 -startdate 2026-12-01 -enddate 2026-12-31").Code);
                Assert.Contains($"<ID>{id}</ID>", File.ReadAllText(received));
                Assert.Equal(0, Sender(common + $"-g \"{received}\" -container outbox -type 1 -startdate 2027-01-01 -enddate 2027-01-31").Code);
                Assert.DoesNotContain("<ID>", File.ReadAllText(received));
            }
        }

        [Fact]
        public void FailedSendsExitTen()
        {
            using (var stand = new StandIn("mojeracun", "--user demo --pass pw --oib 12345678901"))
            {
                var dir = Run.TempDir();
                var url = $"-servicetype mojeracun -url {stand.Address}/Send ";
                var missing = Sender(url + Credentials + " -s missing.xml", dir);
                Assert.Equal(10, missing.Code);
                var wrong = Sender(url + "-un demo -pw wrong -oib 12345678901 -id SW1 -s " + Ubl(dir), dir);
                Assert.Equal(10, wrong.Code);
                Assert.Contains("Invalid credentials", wrong.Output);
                Assert.False(File.Exists(Path.Combine(dir, "ubl.xml.result")));
            }
        }

        [Fact]
        public void IeRacuniSendsAndLeavesTheRestUnimplemented()
        {
            using (var stand = new StandIn("ieracuni", "--user api --pass secret --oib 12345678901 --token tok"))
            {
                var dir = Run.TempDir();
                var common = $"-servicetype ieracuni -url {stand.Address}/import -apiuser api -apipass secret -oib 12345678901 -pw tok -doctype 1 ";
                Assert.Equal(0, Sender(common + "-s " + Ubl(dir), dir).Code);
                var id = File.ReadAllText(Path.Combine(dir, "ubl.xml.result"));
                Assert.Matches("^[0-9a-f]{32}$", id);

                Assert.Equal(10, Sender(common.Replace("secret", "bad") + "-s ubl.xml", dir).Code);
                Assert.Equal(1, Sender(common + "-res " + id).Code);
                Assert.Equal(1, Sender(common + "-status 1 out.xml").Code);
                Assert.Equal(1, Sender(common + "-g out.xml").Code);
            }
        }

        [Fact]
        public void InvalidCallsExitOne()
        {
            const string url = "-url http://127.0.0.1:9/Send ";
            Assert.Contains("Service type not supported", Sender("-servicetype other " + url).Output);
            Assert.Equal(1, Sender("-servicetype other " + url).Code);
            Assert.Contains("missing -servicetype", Sender(url + Credentials + " -s x.xml").Output);
            Assert.Contains("URL parameter not provided", Sender("-servicetype mojeracun " + Credentials + " -s x.xml").Output);
            var noUser = Sender("-servicetype mojeracun " + url + "-pw pw -oib 1 -id 1 -s x.xml");
            Assert.Equal(1, noUser.Code);
            Assert.Contains("UserName parameter not provided", noUser.Output);
            var receive = Sender("-servicetype pondi " + url + Credentials + " -g out.xml -type 1");
            Assert.Equal(1, receive.Code);
            Assert.Contains("-startdate", receive.Output);
            var noValue = Sender("-servicetype mojeracun " + url + Credentials + " -status 1001");
            Assert.Equal(1, noValue.Code);
            Assert.Contains("missing its value", noValue.Output);
        }

        [Fact]
        public void MissingCredentialsComeFromTheConfig()
        {
            using (var stand = new StandIn("mojeracun", "--user cfg --pass cfgpw --oib 11111111111"))
            {
                Run.WithSettings(Part, "eRacunSender.exe", new[] { "UserName", "cfg", "Password", "cfgpw", "OIB", "11111111111", "SoftwareID", "SW9" }, () =>
                {
                    var dir = Run.TempDir();
                    var result = Sender($"-servicetype mojeracun -url {stand.Address}/Send -s " + Ubl(dir), dir);
                    Assert.Equal(0, result.Code);
                    Assert.True(File.Exists(Path.Combine(dir, "ubl.xml.result")));
                });
            }
        }
    }
}
