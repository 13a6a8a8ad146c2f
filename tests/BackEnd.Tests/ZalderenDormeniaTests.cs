/*
 * Tests ZalderenDormenia against the dormenia StandIn in two ways. Run starts the built exe under
 * mono with in and out files. Configure instead creates the form in this process, sets its private
 * file fields, and then either raises navigation to the page's end URL or closes the form. InFile
 * writes one in file per action into a shared temp folder and deletes the matching out file first,
 * so a result read later cannot be left over from an earlier run.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NormeZo;
using VelviZo;
using Xunit;
using ZalderenDormenia;

namespace BackEnd.Tests
{
    public class ZalderenDormeniaTests
    {
        // positions seeded in stubs/Servers/data/dormenia/positions.json
        const string Order = "5B0C2E7A-3F41-4D8E-9A61-0C7E2F5D1A01";
        const string Position = "A3E1D9C0-7B2F-4E58-8C14-6F0B9D2E4C11";
        /// <summary>
        /// Differs from Position only in its last digit.
        /// </summary>
        const string FaultyPosition = "A3E1D9C0-7B2F-4E58-8C14-6F0B9D2E4C12";

        /// <summary>
        /// One folder serves all tests, and file names depend only on the action, so runs of the
        /// same action overwrite each other's files.
        /// </summary>
        static readonly string Folder = Path.Combine(Path.GetTempPath(), "ZalderenDormeniaTests");

        static string InFile(ActionType action, string position, string newOrder = null, string newPosition = null)
        {
            Directory.CreateDirectory(Folder);
            // ActionType.New, for example, gives New.in.xml, and the out file New.out.xml is
            // deleted next.
            var file = Path.Combine(Folder, action + ".in.xml");
            File.Delete(file.Replace(".in.", ".out."));
            ZalderenFillingHelperXml.SaveToXml(new QuavitecData
            {
                Action = (int)action, OrderID = Order, PositionID = position, NewOrderID = newOrder, NewPositionID = newPosition,
                ModelID = "310", DoorType = 1, FittingDirection = 2, Material = "ALU",
                PictureFileOutside = Path.Combine(Folder, "outside.jpg"), PictureFileInside = Path.Combine(Folder, "inside.jpg"),
                DocumentFile = Path.Combine(Folder, "order.pdf"),
            }, file);
            return file;
        }

        /// <summary>Runs the program as the host starts it and gives its out file.</summary>
        static QuavitecData Run(string inFile)
        {
            var outFile = inFile.Replace(".in.", ".out.");
            var exe = Path.Combine(StandIn.Root, "007_ZalderenDormenia/bin/Debug/ZalderenDormenia.exe");
            using (var process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" /InFile={inFile} /OutFile={outFile}") { UseShellExecute = false }))
                Assert.True(process.WaitForExit(60000));
            return ZalderenFillingHelperXml.LoadFromXml(outFile);
        }

        /// <summary>Opens the form on an in file as the start does; the page ends at /ende.html or the user closes it.</summary>
        static QuavitecData Configure(string position, bool pageEnd)
        {
            var inFile = InFile(ActionType.New, position);
            var outFile = inFile.Replace(".in.", ".out.");
            var form = new frmZalderenDormenia();
            // Sets the in and out files as the start would, before Show, so they are in place when
            // the form loads.
            typeof(frmZalderenDormenia).GetField("m_InFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, inFile);
            typeof(frmZalderenDormenia).GetField("m_OutFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, outFile);
            form.Show();
            // DoEvents lets pending messages run before the title is checked.
            Application.DoEvents();
            Assert.Contains("(IE ", form.Text);
            if (pageEnd)
            {
                // an error message box is answered as a user would
                var answer = new Timer { Interval = 500 };
                // Every 500 ms, each open form other than the one under test is closed.
                answer.Tick += (s, e) => { foreach (var open in Application.OpenForms.Cast<Form>().ToArray()) if (open != form) open.Close(); };
                answer.Start();
                var browser = (WebBrowser)typeof(frmZalderenDormenia).GetField("webBrowser", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // Raises the browser's Navigating handling directly with the end URL, so the form
                // reacts as if the page had reached it without loading anything.
                typeof(WebBrowser).GetMethod("OnNavigating", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(browser, new object[] { new WebBrowserNavigatingEventArgs(new Uri("http://127.0.0.1:8786/ende.html"), "") });
                // Disposing the timer stops it once the navigation handling has returned.
                answer.Dispose();
            }
            else
                form.Close();
            // Both paths end by reading the out file the form wrote.
            return ZalderenFillingHelperXml.LoadFromXml(outFile);
        }

        [Fact]
        public void PageEndTakesTheConfigurationWithPicturesAndOrder()
        {
            // Clears the folder first, so the pictures and PDF checked below must come from this
            // run.
            foreach (var file in Directory.Exists(Folder) ? Directory.GetFiles(Folder) : new string[0])
                File.Delete(file);
            using (new StandIn("dormenia"))
            {
                var data = Configure(Position, true);

                Assert.Equal(ResultType.Ok, data.Result);
                Assert.Equal("Dormenia Alu-Fuellung DA 310", data.Description);
                Assert.Equal(1385, data.FillingPrice);
                Assert.Equal(48, data.Thickness);
                Assert.Equal("DA310", data.ModelID);
                // The position id comes back wrapped in braces.
                Assert.Equal("{" + Position + "}", data.PositionID);
                // the PNG outside picture is converted, the JPEG inside picture is taken as it is
                foreach (var picture in new[] { data.PictureFileOutside, data.PictureFileInside })
                    Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(picture).Take(2));
                // The order PDF must equal the stored order-1.pdf byte for byte.
                Assert.Equal(File.ReadAllBytes(Path.Combine(StandIn.Root, "stubs/Servers/data/dormenia/order-1.pdf")), File.ReadAllBytes(data.DocumentFile));
            }
        }

        [Fact]
        public void PageEndWithoutConfigurationIsASystemErrorAndClosingCancels()
        {
            using (new StandIn("dormenia"))
            {
                // A position seeded as faulty and one not seeded at all both give Syserror on page
                // end; closing the form instead gives Cancelled.
                Assert.Equal(ResultType.Syserror, Configure(FaultyPosition, true).Result);
                Assert.Equal(ResultType.Syserror, Configure("99999999-0000-4000-8000-000000000009", true).Result);
                Assert.Equal(ResultType.Cancelled, Configure(Position, false).Result);
            }
        }

        [Fact]
        public void DecimalPointsFromTheServiceReadAlikeUnderACommaCulture()
        {
            var culture = CultureInfo.CurrentCulture;
            // Under de-DE the comma is the decimal separator, so a culture-bound parse of a text
            // like 0.7 would read it differently; the values must still come out as 0.7 and 0.8.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (new StandIn("dormenia"))
                {
                    var data = Configure(Position, true);
                    Assert.Equal(0.7, data.Ug_Value);
                    Assert.Equal(0.8, data.Up_Value);
                }
                // ToConf is also called directly: the strings 1385.5 and 0.04 must parse to those
                // numbers under the comma culture.
                var conf = DormeniaConvert.ToConf(new DormeniaConfigurationJson(false) { Price = "1385.5", Psi = "0.04" });
                Assert.Equal(1385.5, conf.Price);
                Assert.Equal(0.04, conf.Psi);
            }
            finally
            {
                // Restored even when an assertion fails, so later tests on this thread keep the
                // original culture.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void CopyTakesTheServiceAnswer()
        {
            using (new StandIn("dormenia"))
            {
                // A copy to new ids gives Ok, and a copy from an unknown position gives Syserror.
                Assert.Equal(ResultType.Ok, Run(InFile(ActionType.Copy, Position, "7F3A0D12-0000-4000-8000-000000000002", "C0FFEE00-0000-4000-8000-000000000001")).Result);
                Assert.Equal(ResultType.Syserror, Run(InFile(ActionType.Copy, "99999999-0000-4000-8000-000000000009", Order, Position)).Result);
            }
        }

        [Fact]
        public void DeleteTakesTheServiceAnswer()
        {
            using (new StandIn("dormenia"))
            {
                Assert.Equal(ResultType.Ok, Run(InFile(ActionType.Delete, Position)).Result);
                // The same position is deleted twice: the first answer is Ok and the second
                // Syserror.
                Assert.Equal(ResultType.Syserror, Run(InFile(ActionType.Delete, Position)).Result);
            }
        }
    }
}
