/*
 * Most tests here run the DalnoNix program end to end inside a StandIn scope for torvavik and
 * check the out file it writes for each action. Run writes an input file into a fresh temp folder,
 * starts the program with Mono tracing Uri constructors, and picks the configurator URL out of
 * that trace on standard output. An optional user callback then plays the browser side, such as
 * fetching that URL or closing the form's window through X11. After the process ends, Run loads
 * out.xml if it exists. The theory skips the process and calls the form's private GetState and
 * SetDataResult through reflection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using DalnoNix;
using NormeZo;
using Xunit;

namespace BackEnd.Tests
{
    public class DalnoNixTests
    {
        /// <summary>
        /// Relative to StandIn.Root; the files here are compared byte for byte with what the
        /// program downloaded.
        /// </summary>
        const string Data = "stubs/Servers/bin/Debug/data/torvavik/";

        /// <summary>
        /// Runs the program with the start command on a new input file; user gets the URL the form
        /// hands to the browser (read from a Mono trace of new Uri) and plays the user. Returns
        /// the out file's data, null when none was written.
        /// </summary>
        static QuavitecData Run(ActionType action, string orderID, out string dir, Action<string> user = null, bool inFile = true)
        {
            // A new folder per run keeps the in, out, picture and sketch files of separate runs
            // apart.
            dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dalnonix-" + Guid.NewGuid())).FullName;
            // The commission holds # and &, both special in a URL query and in XML. The picture,
            // document and sketch paths all point into the run folder, so the tests can check what
            // was downloaded.
            var data = new QuavitecData
            {
                Action = (int)action, OrderID = orderID, NewOrderID = orderID + "-K", ModelID = "4712", PositionID = "1", Material = "ALU", Commission = "Haus #3 & Garage",
                DoorType = 1, MinThickness = 21, MaxThickness = 65, FittingDirection = 1, PictureFileOutside = dir + "/aussen.png",
                PictureFileInside = dir + "/innen.png", DocumentFile = dir + "/angebot.pdf", SketchFiles = dir + "/skizze",
            };
            // The door body is 1000 by 2000.
            data.Body.x2 = 1000;
            data.Body.y2 = 2000;
            // With inFile false no in.xml is written, although the command line still names it.
            if (inFile)
                ZalderenFillingHelperXml.SaveToXml(data, dir + "/in.xml");
            // UseShellExecute must be false for the output redirection and the environment
            // variable below to take effect.
            var info = new ProcessStartInfo(Path.Combine(StandIn.Root, "run"), $"DalnoNix /InFile={dir}/in.xml /OutFile={dir}/out.xml")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // Mono prints each call of a System.Uri constructor with its arguments, so the URL the
            // form builds for the browser shows up in the trace.
            info.EnvironmentVariables["MONO_ENV_OPTIONS"] = "--trace=M:System.Uri:.ctor";
            var url = new TaskCompletionSource<string>();
            using (var process = Process.Start(info))
            {
                process.OutputDataReceived += (s, e) =>
                {
                    var match = Regex.Match(e.Data ?? "", @"STRING:0x[0-9a-f]+:(http://127\.0\.0\.1:8784/aopweb/\?.*)\]\)$");
                    if (match.Success)
                        url.TrySetResult(match.Groups[1].Value);
                };
                // Both redirected streams are read asynchronously, so neither pipe can fill up and
                // stall the program while the test waits.
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                // Without a user callback nothing waits for a URL; the program must end by itself.
                if (user != null)
                {
                    // The callback gets the URL only after the form has built it, within 60
                    // seconds.
                    Assert.True(url.Task.Wait(60000), "the form navigated nowhere");
                    user(url.Task.Result);
                }
                // The program gets another 60 seconds after the callback returns.
                Assert.True(process.WaitForExit(60000), "the program did not end");
            }
            // A run that writes no out file gives null instead of throwing, which the missing
            // input test relies on.
            return File.Exists(dir + "/out.xml") ? ZalderenFillingHelperXml.LoadFromXml(dir + "/out.xml") : null;
        }

        [Fact]
        public void OrdCopiesThePositionAndFillsTheConfiguration()
        {
            using (new StandIn("torvavik"))
            {
                // AUF-9999-1 is expected to fail, as an order the service cannot copy.
                var data = Run(ActionType.ORD, "AUF-1000-1", out var dir);
                var unknown = Run(ActionType.ORD, "AUF-9999-1", out _);

                Assert.Equal(ResultType.Complete, data.Result);
                Assert.Equal("4711", data.ModelID);
                Assert.Equal(2, data.FittingDirection);
                Assert.Equal(660, data.FillingPrice);
                // The position text is expected as the model name and the description on two
                // lines, joined by the platform's newline.
                Assert.Equal("Torvavik Alto" + Environment.NewLine + "HT ALU 1000 x 2000 mm, DIN L", data.PositionText);
                Assert.Equal("HT ALU 1000 x 2000 mm, DIN L", data.Description);
                Assert.Equal(48, data.Thickness);
                Assert.Equal(0.78, data.Ug_Value);
                Assert.Equal(0.78, data.Up_Value);
                // The inside picture must equal the seeded file byte for byte; the outside picture
                // and the offer document only have to exist.
                Assert.Equal(File.ReadAllBytes(StandIn.Root + "/" + Data + "alto_innen.png"), File.ReadAllBytes(dir + "/innen.png"));
                Assert.True(File.Exists(dir + "/aussen.png") && File.Exists(dir + "/angebot.pdf"));
                Assert.Equal(ResultType.Failed, unknown.Result);
            }
        }

        [Fact]
        public void NewClosedByTheUserAsksForTheSessionTheServiceNeverSaw()
        {
            using (new StandIn("torvavik"))
            {
                string page = null;
                var data = Run(ActionType.NEW, "AUF-3000-1", out _, url => { page = url; X11.CloseWindow("Quavitec Torvavik Konfigurator"); });

                // The URL must carry mode=N for NEW and mode=B for CHG below.
                Assert.Contains("&mode=N&", page);
                Assert.Equal(ResultType.Failed, data.Result);
            }
        }

        [Fact]
        public void ChgWithTheSessionThePageCompletedFetchesEverythingAndTheSketches()
        {
            using (new StandIn("torvavik"))
            {
                string page = null;
                var data = Run(ActionType.CHG, "AUF-1001-1", out var dir, url =>
                {
                    page = url;
                    new WebClient().DownloadString(url);
                    X11.CloseWindow("Quavitec Torvavik Konfigurator");
                });

                Assert.Contains("&mode=B&", page);
                Assert.Equal(ResultType.Complete, data.Result);
                Assert.Equal("4712", data.ModelID);
                Assert.Equal(1, data.FittingDirection);
                Assert.Equal(840, data.FillingPrice);
                Assert.Equal(60, data.Thickness);
                Assert.Equal(File.ReadAllBytes(StandIn.Root + "/" + Data + "linea_aussen.png"), File.ReadAllBytes(dir + "/aussen.png"));
                Assert.Equal(File.ReadAllBytes(StandIn.Root + "/" + Data + "skizze_aussen.pdf"), File.ReadAllBytes(dir + "/skizze_01.pdf"));
                Assert.Equal(File.ReadAllBytes(StandIn.Root + "/" + Data + "skizze_innen.pdf"), File.ReadAllBytes(dir + "/skizze_02.pdf"));
            }
        }

        [Fact]
        public void DelClosesAtOnceAndWritesWhatTheCloseComputes()
        {
            using (new StandIn("torvavik"))
            {
                // DEL runs with no user callback, so the form has to close by itself.
                var data = Run(ActionType.DEL, "AUF-1000-1", out var dir);

                Assert.Equal(ResultType.Failed, data.Result);
                // A failed DEL must not download the outside picture.
                Assert.False(File.Exists(dir + "/aussen.png"));
            }
        }

        [Fact]
        public void AMissingInputFileEndsTheProgramWithoutAnOutFile()
        {
            using (new StandIn("torvavik"))
                Assert.Null(Run(ActionType.NEW, "AUF-1000-1", out _, inFile: false));
        }

        [Theory]
        [InlineData("Completed ", ResultType.Complete)]
        [InlineData("running", ResultType.Canceled)]
        [InlineData("canceled", ResultType.Aborted)]
        [InlineData("unknown", ResultType.Failed)]
        [InlineData(null, ResultType.Failed)]
        public void SessionStateMapsToTheResult(string state, ResultType result)
        {
            // Creates the form without running its constructor, so no window or controls are
            // built.
            var form = (frmDalnoNix)FormatterServices.GetUninitializedObject(typeof(frmDalnoNix));
            // Keeps the finalizer from running later on a form whose constructor never ran.
            GC.SuppressFinalize(form);
            // Result starts as Complete and is overwritten only by what SetDataResult writes.
            var data = new QuavitecData { Result = ResultType.Complete };
            var flags = BindingFlags.Instance | BindingFlags.NonPublic;
            typeof(frmDalnoNix).GetField("m_QuavitecData", flags).SetValue(form, data);

            // GetState turns the state string into the value that SetDataResult takes.
            var mapped = typeof(frmDalnoNix).GetMethod("GetState", flags).Invoke(form, new object[] { state });
            typeof(frmDalnoNix).GetMethod("SetDataResult", flags).Invoke(form, new[] { mapped });

            Assert.Equal(result, data.Result);
        }

        /// <summary>Closes a top-level window as a window manager's close button does (WM_DELETE_WINDOW).</summary>
        static class X11
        {
            /// <summary>
            /// 192 bytes is the size of the XEvent union on 64-bit Linux, so XSendEvent can copy a
            /// whole event from this struct. The fields follow the XClientMessageEvent layout,
            /// where serial and the atoms are C longs, the size of IntPtr there.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 192)]
            struct XClientMessageEvent
            {
                public int type;
                public IntPtr serial;
                public int send_event;
                public IntPtr display, window, message_type;
                public int format;
                public IntPtr data0;
            }

            [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr name);
            [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr display);
            [DllImport("libX11.so.6")] static extern IntPtr XDefaultRootWindow(IntPtr display);
            [DllImport("libX11.so.6")] static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
            [DllImport("libX11.so.6")] static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
            [DllImport("libX11.so.6")] static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
            [DllImport("libX11.so.6")] static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref XClientMessageEvent e);

            public static void CloseWindow(string title)
            {
                var display = XOpenDisplay(IntPtr.Zero);
                try
                {
                    // Polls about 30 seconds, 300 passes with 100 ms between them, because the
                    // window may not exist yet, then throws.
                    for (int i = 0; i < 300; i++, Thread.Sleep(100))
                    {
                        // Only direct children of the root window are searched, matched on their
                        // exact WM_NAME.
                        XQueryTree(display, XDefaultRootWindow(display), out _, out _, out var children, out var count);
                        for (int j = 0; j < count; j++)
                        {
                            // The child list is an array of Window values, each the size of a
                            // pointer.
                            var window = Marshal.ReadIntPtr(children, j * IntPtr.Size);
                            if (XFetchName(display, window, out var name) != 0 && Marshal.PtrToStringAnsi(name) == title)
                            {
                                // 33 is ClientMessage. WM_PROTOCOLS with WM_DELETE_WINDOW in the
                                // first 32-bit data slot is the request a window manager sends
                                // when the close button is pressed, so the form handles it as a
                                // user close.
                                var e = new XClientMessageEvent { type = 33, window = window, message_type = XInternAtom(display, "WM_PROTOCOLS", false), format = 32, data0 = XInternAtom(display, "WM_DELETE_WINDOW", false) };
                                // With propagate false and an empty mask, the event goes to the
                                // client that created the window.
                                XSendEvent(display, window, false, IntPtr.Zero, ref e);
                                return;
                            }
                        }
                    }
                    throw new TimeoutException("no window " + title);
                }
                finally
                {
                    // The display connection is closed on success and on timeout.
                    XCloseDisplay(display);
                }
            }
        }
    }
}
