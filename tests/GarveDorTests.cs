using System;
using System.IO;
using System.Linq;
using System.Xml;
using GarveDor;
using Xunit;

namespace Tests
{
    public class GarveDorTests
    {
        const string Part = "004_GarveDor";

        static string Copy(string name = "putno.xml")
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.Copy(Run.Data(name), file);
            return file;
        }

        static (int Code, string Output) Create(StandIn putno, string input, string extra, string cwd = null) =>
            Run.Program(Part, "GarveDor.exe", $"-createinsurance \"{input}\" -serviceaddress {putno.Address}/Putno.svc -agencycode AG1 " + extra, cwd: cwd);

        [Fact]
        public void CreateInsuranceFillsTravelersAndSavesPdfs()
        {
            using (var putno = new StandIn("putno", "--agency AG1=SECRET"))
            {
                var input = Copy();
                var output = input + ".out.xml";
                var cwd = Run.TempDir();
                var pdfs = Path.Combine(cwd, "pdfs");
                var result = Create(putno, input, $"-secretword SECRET -outfilename \"{output}\" -pdfpath pdfs", cwd);
                Assert.Equal(0, result.Code);

                var doc = new XmlDocument();
                doc.Load(output);
                var travelers = doc.SelectNodes("//Travelers/Traveler").Cast<XmlNode>().ToList();
                Assert.Equal(2, travelers.Count);
                Assert.Equal(travelers[0]["InsuranceID"].InnerText, travelers[1]["InsuranceID"].InnerText);
                Assert.NotEqual("", travelers[0]["InsuranceID"].InnerText);
                Assert.Equal("1", travelers[0]["PackageID"].InnerText);
                // 10 days * 2.00 * 0.8 (family) + 1% of 1000; the child: 10 * 2.00 * 0.5 * 1.3 * 0.8 + 5.
                Assert.Equal("26", travelers[0]["Premium"].InnerText);
                Assert.Equal("15,4", travelers[1]["Premium"].InnerText);
                Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), travelers[0]["CalculationDateTime"].InnerText);
                Assert.Equal("", new XmlDocument { InnerXml = File.ReadAllText(input) }.SelectSingleNode("//Premium").InnerText);

                var files = Directory.GetFiles(pdfs).Select(Path.GetFileName).OrderBy(f => f).ToArray();
                var id = travelers[0]["InsuranceID"].InnerText;
                Assert.Equal(new[] { id + "_Polica.pdf", id + "_Potvrda.pdf" }, files);
                var pdf = File.ReadAllText(Path.Combine(pdfs, files[0]));
                Assert.StartsWith("%PDF", pdf);
                Assert.Contains("Ivan Horvat", pdf);
            }
        }

        [Fact]
        public void WithoutOutFileTheInputGetsTheResultsAndConfigGivesTheRest()
        {
            using (var putno = new StandIn("putno", "--agency AG2=WORD"))
            {
                Run.WithSettings(Part, "GarveDor.exe", new[] { "AgencyCode", "AG2", "SecretWord", "WORD", "ServiceAddress", putno.Address + "/Putno.svc" }, () =>
                {
                    var input = Copy();
                    var pdfs = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                    var result = Run.Program(Part, "GarveDor.exe", $"-createinsurance \"{input}\" -pdfpath \"{pdfs}\"");
                    Assert.Equal(0, result.Code);
                    Assert.Contains("using config", result.Output);
                    Assert.Equal("26", new XmlDocument { InnerXml = File.ReadAllText(input) }.SelectSingleNode("//Premium").InnerText);
                });
            }
        }

        [Fact]
        public void NoArgumentsPrintsUsageAndExitsOne()
        {
            var result = Run.Program(Part, "GarveDor.exe", "");
            Assert.Equal(1, result.Code);
            Assert.Contains("-serviceaddress", result.Output);
            Assert.Contains("-pdfpath", result.Output);
        }

        [Fact]
        public void WrongSecretOrNoTravelersExitTen()
        {
            using (var putno = new StandIn("putno", "--agency AG1=SECRET"))
            {
                var input = Copy();
                var output = input + ".out.xml";
                var wrong = Create(putno, input, $"-secretword WRONG -outfilename \"{output}\"");
                Assert.Equal(10, wrong.Code);
                Assert.Contains("CalculateAndSave returned error 1: Invalid signature", wrong.Output);
                Assert.DoesNotContain("Policy number", wrong.Output);
                Assert.False(File.Exists(output));

                File.WriteAllText(input, "<Insurance><Travelers /></Insurance>");
                var empty = Create(putno, input, "-secretword SECRET");
                Assert.Equal(10, empty.Code);
                Assert.Contains("No travelers", empty.Output);
            }
        }

        [Fact]
        public void MappingRulesReadAndWriteTheRestFormats()
        {
            Assert.True("T".ToBoolean());
            Assert.False("0".ToBoolean());
            Assert.Throws<InvalidCastException>(() => "".ToBoolean());

            var doc = new XmlDocument();
            doc.Load(Run.Data("putno.xml"));
            var node = doc.SelectSingleNode("//Traveler");
            node["TripPrice"].InnerText = "1.234,50";
            var traveler = node.ToTraveler();
            Assert.Equal(1234.5, traveler.TripPrice);
            Assert.Equal(new DateTime(1980, 5, 1), traveler.DateOfBirth);
            Assert.True(traveler.Family);
            Assert.Equal(-1, traveler.InsuranceID);

            traveler.Premium = 12.5;
            traveler.InsuranceID = 7;
            traveler.CalculationDateTime = new DateTime(2027, 1, 2, 13, 14, 15);
            traveler.MapToXmlNode(node);
            Assert.Equal("12,5", node["Premium"].InnerText);
            Assert.Equal("2027-01-02", node["CalculationDateTime"].InnerText);

            node["TripStart"].InnerText = "01.07.2027";
            Assert.Throws<FormatException>(() => node.ToTraveler());
        }
    }
}
