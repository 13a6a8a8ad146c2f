/*
 * Checks that ZalderenFillingHelperXml writes QuavitecData to an XML file and reads it back
 * unchanged, and how that file lays out an enum result and the rectangle blocks.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using NormeZo;
using Xunit;

namespace BackEnd.Tests
{
    public class NormeZoTests
    {
        [Fact]
        public void QuavitecDataTravelsThroughItsXmlFile()
        {
            var file = Path.GetTempFileName();
            var data = new QuavitecData { Action = 4, OrderID = "A1", Result = ResultType.resultCancel, Thickness = 68 };
            data.Body.x2 = 900;
            data.ViewInside.y1 = 12;

            ZalderenFillingHelperXml.SaveToXml(data, file);
            var xml = XDocument.Load(file).Root;
            var back = ZalderenFillingHelperXml.LoadFromXml(file);

            // resultCancel is written as its number, 2, not as its name.
            Assert.Equal("2", xml.Element("Result").Value);
            Assert.Equal("900", xml.Element("Body").Attribute("x2").Value);
            // Each of the five blocks carries four attributes, even though at most one coordinate
            // was set in each.
            foreach (var block in new[] { "SheetInside", "SheetOutside", "ViewInside", "ViewOutside", "Body" })
                Assert.Equal(4, xml.Element(block).Attributes().Count());
            Assert.Equal(ResultType.resultCancel, back.Result);
            Assert.Equal(4, back.Action);
            Assert.Equal("A1", back.OrderID);
            Assert.Equal(900, back.Body.x2);
            Assert.Equal(12, back.ViewInside.y1);
        }

        [Fact]
        public void LoadingAMissingFileThrows()
        {
            // A missing file raises FileNotFoundException rather than giving null.
            Assert.Throws<FileNotFoundException>(() => ZalderenFillingHelperXml.LoadFromXml(Path.Combine(Path.GetTempPath(), "no-such-file.xml")));
        }
    }
}
