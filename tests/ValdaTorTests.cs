using System.IO;
using Newtonsoft.Json.Linq;
using Xunit;
using ZalroLio.Data.Models;
using ZalroLio.SDK;
using ZalroLio.Services.PosSimulator;

namespace Tests
{
    public class ValdaTorTests
    {
        const string Part = "005_ValdaTor";

        static JObject Purchase(string extra, out int code)
        {
            var file = Path.Combine(Run.BinDir(Part), "resp.json");
            File.Delete(file);
            code = Run.Program(Part, "ValdaTor.exe", "purchase --mac KEY --systemid S1 --response resp.json " + extra).Code;
            return JObject.Parse(File.ReadAllText(file));
        }

        [Fact]
        public void PurchaseOnSimulatorIsApprovedAndLogged()
        {
            var response = Purchase("--ip 127.0.0.1 --port 1 --ammount 1000 --useSimulator", out var code);
            Assert.Equal(0, code);
            Assert.Equal("ODOBRENO", (string)response["ResponseTextMessage"]);
            Assert.Equal("S1", (string)response["SystemId"]);
            Assert.Equal(1000m, (decimal)response["OriginalAmount"]);
            Assert.NotEmpty(Directory.GetFiles(Run.BinDir(Part), "POSIntegration.log-*.txt"));
        }

        [Fact]
        public void PurchaseOnSimulatorIsDeclined()
        {
            var response = Purchase("--ip 127.0.0.1 --port 1 --ammount 1001 --useSimulator", out var code);
            Assert.Equal(0, code);
            Assert.Equal("ODBIJENO", (string)response["ResponseTextMessage"]);
            Assert.Equal("05", (string)response["OriginalResponseCode"]);
        }

        [Fact]
        public void MissingRequiredOptionExitsOneWithoutFile()
        {
            var file = Path.Combine(Run.BinDir(Part), "resp.json");
            File.Delete(file);
            var result = Run.Program(Part, "ValdaTor.exe", "purchase --ip 127.0.0.1 --port 1 --systemid S1 --ammount 1000 --response resp.json --useSimulator");
            Assert.Equal(1, result.Code);
            Assert.Contains("mac", result.Output);
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void SimulatorHoldsRaiseOnHoldBeforeTheAnswer()
        {
            var sdk = new JalsaLix(new PosSimulatorService("KEY"), "KEY");
            var holds = 0;
            sdk.OnHold += (s, e) => holds++;
            var response = sdk.Purchase(new PurchaseRequest { SystemId = "H1", Amount = 100m });
            Assert.Equal(2, holds);
            Assert.Equal("00", response.ResponseCode);
            Assert.Equal("ODOBRENO", response.ResponseTextMessage);
        }
    }
}
