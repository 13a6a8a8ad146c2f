/*
 * Drives RolloExtern's hosts end to end. Each test builds a RolloInputParameterType, gets its host
 * from RolloHostController and starts it, while a Windows Forms timer closes or answers whatever
 * window the job opens. The Server fixture keeps the configurator module running for the whole
 * class. Within a test, later jobs read what earlier ones stored under the same header id: copy
 * and order both need a background add first. Private HostAlnotro members are reached by
 * reflection to test the callback result and the operation-side mapping on their own.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RolloController;
using RolloLib;
using TorneLin;
using TorneLinForm;
using Xunit;
using static RolloLib.RolloEnums;
using Lorvatra = LORVATRA.BelmeLix.Configurator.Integration.Data;

namespace BackEnd.Tests
{
    /// <summary>RolloExtern's jobs as Program joins them: RolloHostController, HostAlnotro and LORVATRA against the stand-in configurator (V1).</summary>
    public class RolloExternTests : IClassFixture<RolloExternTests.Server>
    {
        /// <summary>
        /// Holds one StandIn for the whole class; xUnit disposes it after the last test, which ends
        /// that process.
        /// </summary>
        public sealed class Server : IDisposable
        {
            readonly StandIn standIn = new StandIn("configurator");
            public void Dispose() => standIn.Dispose();
        }

        /// <summary>
        /// Builds an Alnotro input with one element per width, each 1200 high. Only the first
        /// element takes the given side, and every later element is marked as continuing the axle.
        /// For example, Rechts with 800, 900, 1000 yields sides Rechts, None, None and axle flags
        /// false, true, true.
        /// </summary>
        static RolloInputParameterType Input(RolloAction action, string headerId, bool background, RolloOperationSideQuavitec side, params int[] widths)
        {
            var input = new RolloInputParameterType { Host = RolloEnums.RolloHost.Alnotro, Action = action, Background = background, HeaderID = headerId, DetailID = "D1", ShutterType = RolloShutterType.Top, LanguageCode = "de", Quantity = 1, System = "AluTop", BoxSize = "205" };
            for (var i = 0; i < widths.Length; i++)
                input.ElementList.Add(new ElementType { Index = i + 1, Width = widths[i], Height = 1200, OperationSide = i == 0 ? side : RolloOperationSideQuavitec.None, AxleContinuous = i > 0, OperationMode = "Gurt" });
            return input;
        }

        /// <summary>Starts the job; the order dialog is handed to press, any other window it opens is closed as its user would.</summary>
        static RolloOutputDataType Start(RolloInputParameterType input, Action<Form> press = null)
        {
            // A Windows Forms timer ticks only while a message loop runs, such as one pumped by a
            // dialog the job shows. Each tick every 300 ms acts on the last visible open form.
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                    // The order dialog goes to press only when one is given; any other form,
                    // including an order dialog with no press, is closed.
                    if (form is FormPlaceOrder && press != null)
                        press(form);
                    else
                        form?.Close();
                };
                timer.Start();
                // The timer keeps ticking for the whole job and is disposed when the using ends,
                // after Start returns.
                return RolloHostController.GetRolloHost(input.Host).Start(input);
            }
        }

        [Fact]
        public void BackgroundAddAndModifyBuildTheConfigurationAndMapItBack()
        {
            var added = Start(Input(RolloAction.Add, "BG", true, RolloOperationSideQuavitec.Rechts, 800, 900, 1000));

            Assert.Equal(RolloResult.OK, added.Result);
            // The text lists each element's Alnotro side by its description. Rechts over three
            // elements on one axle gives RD, RD and R, the same sides the theory at the end of
            // this class checks.
            Assert.Equal("Aufsatzrollladen AluTop Kasten 205, 3 Element(e): 800 x 1200 mm RD; 900 x 1200 mm RD; 1000 x 1200 mm R", added.Description);
            Assert.Equal(583.08, added.Price);
            Assert.Equal("205", added.BoxSize);
            Assert.Equal(new[] { 800, 900, 1000 }, added.ElementList.Select(e => e.Width));
            // Mapped back, the sides and axle flags equal the ones that were sent.
            Assert.Equal(new[] { RolloOperationSideQuavitec.Rechts, RolloOperationSideQuavitec.None, RolloOperationSideQuavitec.None }, added.ElementList.Select(e => e.OperationSide).ToArray());
            Assert.Equal(new[] { false, true, true }, added.ElementList.Select(e => e.AxleContinuous));

            // Modify on the same header replaces the three elements with one, and a single Links
            // element reads plain L.
            var modified = Start(Input(RolloAction.Modify, "BG", true, RolloOperationSideQuavitec.Links, 850));
            Assert.Equal("Aufsatzrollladen AluTop Kasten 205, 1 Element(e): 850 x 1200 mm L", modified.Description);
        }

        [Fact]
        public void BackgroundAddKeepsTheAxlesThatStartAfterTheFirstElement()
        {
            // Four elements on two axles: the third starts a second axle with side Rechts. The
            // description therefore shows L, LD for the first axle and RD, R for the second.
            var input = Input(RolloAction.Add, "AX", true, RolloOperationSideQuavitec.Links, 800, 900, 1000, 1100);
            input.ElementList[2].OperationSide = RolloOperationSideQuavitec.Rechts;
            input.ElementList[2].AxleContinuous = false;

            var added = Start(input);
            Assert.EndsWith("800 x 1200 mm L; 900 x 1200 mm LD; 1000 x 1200 mm RD; 1100 x 1200 mm R", added.Description);
            Assert.Equal(new[] { RolloOperationSideQuavitec.Links, RolloOperationSideQuavitec.None, RolloOperationSideQuavitec.Rechts, RolloOperationSideQuavitec.None }, added.ElementList.Select(e => e.OperationSide).ToArray());
            Assert.Equal(new[] { false, true, false, true }, added.ElementList.Select(e => e.AxleContinuous));
        }

        [Fact]
        public void AnOkResultWhoseConfigurationCannotBeLoadedEndsTheWaitWithError()
        {
            // Calls the private callback directly with a Success summary whose header id MISSING
            // was never configured. The private m_Result field is then read to see that a load
            // failure turns the result into Error.
            var host = new HostAlnotro();
            var summary = new Lorvatra.ConfigurationSummary("", Lorvatra.ConfigurationResult.Success, new Lorvatra.InputParameters { HeaderId = "MISSING", DetailId = "D1" },
                new[] { new Lorvatra.CommitParameter("CfgDescription", "TOP"), new Lorvatra.CommitParameter("ConfiguredPrice", (double?)100d) }, null, null, null, null, null);
            using (var timer = new Timer { Interval = 300 })
            {
                // Any window the callback opens is closed, so the reflective call can return.
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible)?.Close();
                timer.Start();
                // the background run's callback, as LORVATRA calls it
                typeof(HostAlnotro).GetMethod("ConfigSumCallBack", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(host, new object[] { summary });
            }

            var result = (RolloOutputDataType)typeof(HostAlnotro).GetField("m_Result", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(host);
            Assert.Equal(RolloResult.Error, result.Result);
        }

        [Fact]
        public void InteractiveAddClosedWithoutACommittedPageIsCancelled()
        {
            // With Background false the job opens its page, and the timer closes it without a
            // commit, which must give Cancelled.
            Assert.Equal(RolloResult.Cancelled, Start(Input(RolloAction.Add, "IA", false, RolloOperationSideQuavitec.Links, 800)).Result);
        }

        [Fact]
        public void CopyGivesTheCopiedConfigurationAndNullForAnUnknownSource()
        {
            // Stores a two-element configuration under CP/D1 for the copy to read.
            Start(Input(RolloAction.Add, "CP", true, RolloOperationSideQuavitec.Links, 800, 900));
            var copy = new RolloInputParameterType { Host = RolloEnums.RolloHost.Alnotro, Action = RolloAction.Copy, SourceHeaderID = "CP", SourceDetailID = "D1", TargetHeaderID = "CP2", TargetDetailID = "D9" };

            var copied = Start(copy);
            Assert.Equal(RolloResult.OK, copied.Result);
            // The copy result carries the target ids, not the source ones.
            Assert.Equal(new[] { "CP2", "D9" }, new[] { copied.HeaderID, copied.DetailID });
            Assert.Equal(new[] { 800, 900 }, copied.ElementList.Select(e => e.Width));

            copy.SourceHeaderID = "NONE";
            // An unknown source gives no output object at all, rather than one with an error
            // result.
            Assert.Null(Start(copy));
        }

        /// <summary>
        /// One order line with quantity 2 at 250.5, which makes the 501.00 total expected in the
        /// reply.
        /// </summary>
        static RolloInputParameterType Order(string headerId)
        {
            var input = new RolloInputParameterType { Host = RolloEnums.RolloHost.Alnotro, Action = RolloAction.PlaceOrder };
            input.PlaceOrder.PurchaseOrderId = "PO-1";
            input.PlaceOrder.SalesOrderList.Add(new SalesOrderType { Index = 1, HeaderID = headerId, DetailID = "D1", ShutterType = RolloShutterType.Top, Quantity = 2, UnitPrice = 250.5 });
            return input;
        }

        /// <summary>
        /// Searches the form's whole control tree. Single throws unless exactly one control has the
        /// name, and the cast throws if it is not a TextBox.
        /// </summary>
        static TextBox Field(Form form, string name) => (TextBox)form.Controls.Find(name, true).Single();

        [Fact]
        public void PlaceOrderSendsTheOrderOnOkCancelsOnCancelAndRemembersTheChoices()
        {
            Start(Input(RolloAction.Add, "PO", true, RolloOperationSideQuavitec.Links, 1000));
            // A fresh contact each run, so seeing it in the second dialog shows it was kept from
            // the first order in this run.
            var contact = Guid.NewGuid().ToString("N");

            var ordered = Start(Order("PO"), form =>
            {
                Field(form, "textBoxContact").Text = contact;
                ((Button)form.AcceptButton).PerformClick();
            });
            Assert.Equal(RolloResult.OK, ordered.Result);
            // The order number varies between runs, so only its six-digit form is matched.
            Assert.Matches(@"^Order AO-\d{6} .*: 1 line\(s\), total 501\.00 EUR$", ordered.PlaceOrderResponse.Message);

            string shown = null;
            var cancelled = Start(Order("PO"), form =>
            {
                shown = Field(form, "textBoxContact").Text;
                ((Button)form.CancelButton).PerformClick();
            });
            Assert.Equal(RolloResult.Cancelled, cancelled.Result);
            Assert.Equal(contact, shown);
        }

        [Fact]
        public void PlaceOrderErrorReplyGivesErrorWithTheReason()
        {
            // Orders a header that was never configured; the reply names the line and the missing
            // ids.
            var failed = Start(Order("MISSING"), form => ((Button)form.AcceptButton).PerformClick());

            Assert.Equal(RolloResult.Error, failed.Result);
            Assert.Equal("Line 1: no configuration MISSING/D1.", failed.PlaceOrderResponse.Message);
        }

        [Fact]
        public void HostZeroHasNoHostAndAnUnreadableInputFileThrowsWithItsCause()
        {
            // RolloHost.Default gives no host.
            Assert.Null(RolloHostController.GetRolloHost(RolloEnums.RolloHost.Default));

            var file = Path.GetTempFileName();
            // The Action element is never closed, so the XML is malformed. Deserialize then throws
            // with the cause as InnerException, whereas a missing file gives null (see
            // RolloLibTests).
            File.WriteAllText(file, "<RolloInputParameter><Action>1<Action></RolloInputParameter>");
            var ex = Assert.Throws<InvalidOperationException>(() => XmlSerialization.Deserialize<RolloInputParameterType>(file));
            Assert.NotNull(ex.InnerException);
        }

        /// <summary>
        /// Each row gives the side and the three Alnotro sides expected for three elements on one
        /// axle: Links puts the plain side first, Rechts puts it last.
        /// </summary>
        [Theory]
        [InlineData(RolloOperationSideQuavitec.Links, RolloOperationSideAlnotro.Left, RolloOperationSideAlnotro.LeftContinuous, RolloOperationSideAlnotro.LeftContinuous)]
        [InlineData(RolloOperationSideQuavitec.Rechts, RolloOperationSideAlnotro.RightContinuous, RolloOperationSideAlnotro.RightContinuous, RolloOperationSideAlnotro.Right)]
        public void ContinuousAxleOverThreeElementsMapsToAlnotroAndBack(RolloOperationSideQuavitec side, params RolloOperationSideAlnotro[] expected)
        {
            var host = new HostAlnotro();
            var elements = Input(RolloAction.Add, "", true, side, 800, 900, 1000).ElementList;
            MethodInfo toAlnotro = typeof(HostAlnotro).GetMethod("OperationSideQuavitecToAlnotro", BindingFlags.NonPublic | BindingFlags.Instance);
            MethodInfo toQuavitec = typeof(HostAlnotro).GetMethod("OperationSideAlnotroToQuavitec", BindingFlags.NonPublic | BindingFlags.Instance);

            // One array serves all calls, so slot 2 keeps whatever the previous call left there.
            // Slots 0 and 1 take the element and the next one, which is null after the last, so
            // the calls must run in element order.
            var carried = new object[] { null, null, RolloOperationSideQuavitec.None };
            var sides = elements.Select((e, i) => { carried[0] = e; carried[1] = elements.ElementAtOrDefault(i + 1); return (RolloOperationSideAlnotro)toAlnotro.Invoke(host, carried); }).ToArray();
            Assert.Equal(expected, sides);

            // As EvaluateConfiguration reads them back: the flags of one element shift to the next.
            var flags = new object[] { null, 0, false, false };
            // Slot 0 takes the Alnotro side and slot 1 the 1-based index. After each call, the
            // flag in slot 2 is taken as this element's axle, and slot 3 moves into slot 2 for the
            // next call.
            var back = sides.Select((s, i) =>
            {
                flags[0] = s; flags[1] = i + 1;
                var quavitec = (RolloOperationSideQuavitec)toQuavitec.Invoke(host, flags);
                var axle = (bool)flags[2];
                flags[2] = flags[3]; flags[3] = false;
                return Tuple.Create(quavitec, axle);
            }).ToArray();
            // Read back, only the first element keeps the side; the other two are None on a
            // continued axle.
            Assert.Equal(new[] { Tuple.Create(side, false), Tuple.Create(RolloOperationSideQuavitec.None, true), Tuple.Create(RolloOperationSideQuavitec.None, true) }, back);
        }
    }
}
