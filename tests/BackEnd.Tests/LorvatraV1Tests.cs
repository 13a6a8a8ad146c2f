/*
 * Tests the Win host against the V1 endpoint of the configurator that the Server fixture starts
 * once for the class and disposes afterwards. Input builds a two-element TOP request, and
 * AssertConfigured checks the result, the description and the price that this request must
 * produce. The same two helpers are used by LorvatraJobTests. Tests cover background runs with and
 * without callbacks, an error for a missing option, copy, export, import and delete, the queue,
 * and the order extension.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using LORVATRA.BelmeLix.Configurator.Integration.Win;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>LORVATRA's Win.HostServices against the stand-in configurator, V1 contract (module "configurator").</summary>
    public class LorvatraV1Tests : IClassFixture<LorvatraV1Tests.Server>
    {
        /// <summary>
        /// xUnit creates the fixture once, before the first test of the class, and disposes it
        /// after the last one, so the StandIn instance for the "configurator" module lives for all
        /// of those tests.
        /// </summary>
        public sealed class Server : IDisposable
        {
            readonly StandIn standIn = new StandIn("configurator");
            public void Dispose() => standIn.Dispose();
        }

        // TOP in data/configurator/products.xml: 180 + (35 + 92 * 1.0 * 1.2) + (35 + 92 * 0.8 * 1.2)
        const decimal Price = 448.72m;
        const string Description = "Aufsatzrollladen ALU39 Kasten 205, 2 Element(e): 1000 x 1200 mm L; 800 x 1200 mm R";
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets its own host on the
        /// V1 endpoint.
        /// </summary>
        readonly HostServices host = new HostServices("Alnotro", "Alnotro", "http://127.0.0.1:8791/");

        /// <summary>
        /// PartNamespace and the DealerID parameter are set here too. Passing withHeight2 false
        /// leaves out roDimHeight2, which the model needs for the second element.
        /// </summary>
        internal static InputParameters Input(string headerId, bool withHeight2 = true)
        {
            var input = new InputParameters { HeaderId = headerId, DetailId = "1", PartNamespace = "Alnotro", PartNumber = "TOP" };
            input.IntegrationParameters.Add("DealerID", "D1000");
            input.RapidOptions.Add("roSystem", "ALU39");
            input.RapidOptions.Add("roBoxSize", "205");
            input.RapidOptions.Add("roNumOfElements", 2m);
            input.RapidOptions.Add("roDimWidth", 1000m);
            input.RapidOptions.Add("roDimHeight", 1200m);
            input.RapidOptions.Add("roOperationSide", "L");
            input.RapidOptions.Add("roDimWidth2", 800m);
            if (withHeight2)
                input.RapidOptions.Add("roDimHeight2", 1200m);
            input.RapidOptions.Add("roOperationSide2", "R");
            return input;
        }

        internal static void AssertConfigured(ConfigurationSummary summary)
        {
            Assert.Equal(ConfigurationResult.Success, summary.Result);
            Assert.Equal(Description, summary.CommitParameters["CfgDescription"].ValueAsString);
            Assert.Equal(Price, summary.CommitParameters["ConfiguredPrice"].ValueAsDecimal);
        }

        [Fact]
        public void BackgroundConfigurationIsBuiltFromTheInputSyncAndWithCallbacks()
        {
            AssertConfigured(host.RunBackground(Input("BG-SYNC")));

            ConfigurationSummary fromCallback = null;
            var done = new ManualResetEvent(false);
            // Success stores the summary and both paths set the event, so a failure shows up as a
            // null summary in AssertConfigured.
            host.RunBackground(Input("BG-CALLBACK"), s => { fromCallback = s; done.Set(); }, (i, e) => done.Set());
            Assert.True(done.WaitOne(TimeSpan.FromSeconds(30)));
            AssertConfigured(fromCallback);

            var configuration = host.LoadFullConfiguration("BG-CALLBACK", "1");
            Assert.Equal(new[] { "CompBox", "CompElement1", "CompElement2" }, configuration.Components.Select(c => c.ComponentName));
            // Components come in order box, element 1, element 2, so index 2 is the second element
            // with width 800 and side R.
            var element2 = configuration.Components[2].ComponentAttributes.ToDictionary(a => a.Name, a => a.Value);
            Assert.Equal(800, element2["DimWidth"].ValueAsInt);
            Assert.Equal("R", element2["OperationSide"].ValueAsString);
        }

        [Fact]
        public void InputWithoutAnOptionTheModelNeedsGivesAnErrorSummary()
        {
            var summary = host.RunBackground(Input("BG-MISSING", withHeight2: false));

            Assert.Equal(ConfigurationResult.Error, summary.Result);
            Assert.Contains("roDimHeight2", summary.Message);
            // A configuration that failed is not stored, so loading it gives null.
            Assert.Null(host.Load("BG-MISSING", "1"));
        }

        [Fact]
        public void CopyExportImportAndDeleteWorkOnTheStoredConfiguration()
        {
            host.RunBackground(Input("CP-SOURCE"));

            AssertConfigured(host.Copy("CP-SOURCE", "1", "CP-TARGET", "7", false, true));
            // Copying again onto the now existing target with the last flag false gives an Error
            // result.
            Assert.Equal(ConfigurationResult.Error, host.Copy("CP-SOURCE", "1", "CP-TARGET", "7", false, false).Result);
            AssertConfigured(host.Load("CP-TARGET", "7"));

            // The export is XML text; it must name the second element, and importing it under new
            // ids rebuilds the same configuration.
            var xml = host.Export("CP-SOURCE", "1");
            Assert.Contains("CompElement2", xml);
            AssertConfigured(host.Import("CP-IMPORT", "3", xml));
            AssertConfigured(host.Load("CP-IMPORT", "3"));

            host.Delete("CP-TARGET", "7");
            Assert.Null(host.Load("CP-TARGET", "7"));
            // Deleting the copy leaves its source in place.
            Assert.NotNull(host.Load("CP-SOURCE", "1"));
        }

        [Fact]
        public void QueuedConfigurationIsProcessedAndItsStatusRead()
        {
            var requestId = host.QueueBackground(Input("QU-1"), "Background");
            var watch = Stopwatch.StartNew();
            // Polls every 200 ms until the status is Completed or 20 seconds pass; the assertion
            // below then reports a stall.
            while (host.GetQueuedStatus(requestId) != QueueStatus.Completed && watch.Elapsed < TimeSpan.FromSeconds(20))
                Thread.Sleep(200);

            Assert.Equal(QueueStatus.Completed, host.GetQueuedStatus(requestId));
            AssertConfigured(host.Load("QU-1", "1"));
            // An unknown request id gives NotFound instead of throwing.
            Assert.Equal(QueueStatus.NotFound, host.GetQueuedStatus("no such request"));
        }

        /// <summary>
        /// Builds the order document as lines by splitting on line feeds. The password and detail
        /// id are varied to reach the extension's error paths.
        /// </summary>
        static string[] Order(string password, string detailId) => $@"<?xml version=""1.0"" encoding=""utf-8""?>
<AlnotroPlaceOrderType xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">
  <CaaSPlaceOrderVersion>1</CaaSPlaceOrderVersion>
  <DealerId>D1000</DealerId>
  <Password>{password}</Password>
  <PurchaseOrderId>PO-77</PurchaseOrderId>
  <SalesOrderLines>
    <SalesOrderLineType>
      <LineNumber>1</LineNumber>
      <HeaderID>PO-ORDER</HeaderID>
      <DetailID>{detailId}</DetailID>
      <PartNumber>TOP</PartNumber>
      <Quantity>2</Quantity>
      <UnitPrice>448.72</UnitPrice>
      <CurrencyCode>EUR</CurrencyCode>
    </SalesOrderLineType>
  </SalesOrderLines>
</AlnotroPlaceOrderType>".Split('\n');

        [Fact]
        public void AlnotroPlaceOrderChecksDealerAndLinesAndTotalsTheOrder()
        {
            host.RunBackground(Input("PO-ORDER"));

            var placed = host.ExecuteExtension("AlnotroPlaceOrder", Order("alnotro", "1")).Tables[0].Rows[0].ItemArray;
            Assert.Equal("success", placed[0]);
            // The total is quantity times unit price: 2 * 448.72 = 897.44 EUR.
            Assert.Contains("total 897.44 EUR", (string)placed[1]);
            // The third column's text must appear inside the message.
            Assert.Contains((string)placed[2], (string)placed[1]);

            var unknownLine = host.ExecuteExtension("AlnotroPlaceOrder", Order("alnotro", "9")).Tables[0].Rows[0].ItemArray;
            Assert.Equal(new object[] { "error", "Line 1: no configuration PO-ORDER/9." }, unknownLine);
            Assert.Equal("error", host.ExecuteExtension("AlnotroPlaceOrder", Order("wrong", "1")).Tables[0].Rows[0][0]);
            // An unknown extension name still returns a table with an error row instead of
            // throwing.
            Assert.Equal("error", host.ExecuteExtension("NoSuchExtension", new string[0]).Tables[0].Rows[0][0]);
        }
    }
}
