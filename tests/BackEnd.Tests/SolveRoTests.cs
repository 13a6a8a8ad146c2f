/*
 * Runs SolveRo as its own process through the run script and exchanges QuavitecData with it by XML
 * files. Run writes the input, waits for the process and reads the output file. For a new design
 * it can also click the page's close control with xdotool. Each test starts its own norvivex
 * StandIn and checks both the result and the files the program wrote.
 */
using System.Diagnostics;
using System.IO;
using NormeZo;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>SolveRo's jobs, each run by the start command against the "norvivex" stand-in.</summary>
    public class SolveRoTests
    {
        /// <summary>
        /// Holds the reference files that written DXF files are compared against byte for byte.
        /// </summary>
        static readonly string Data = Path.Combine(StandIn.Root, "stubs/Servers/data/norvivex");

        /// <summary>Writes the input file, runs "./run SolveRo", optionally presses the page's window.close(), reads the output file.</summary>
        static QuavitecData Run(QuavitecData input, bool closePage = false)
        {
            var inFile = Path.GetTempFileName();
            // The output is named after the temp input, so each run gets its own pair of files.
            var outFile = inFile + ".out.xml";
            ZalderenFillingHelperXml.SaveToXml(input, inFile);
            // EnvironmentVariables can only be set with UseShellExecute false; LANG gives the
            // program a German UTF-8 locale.
            using (var program = Process.Start(new ProcessStartInfo(Path.Combine(StandIn.Root, "run"), $"SolveRo /InFile={inFile} /OutFile={outFile}") { UseShellExecute = false, EnvironmentVariables = { ["LANG"] = "de_DE.UTF-8" } }))
            {
                // xdotool waits (--sync) for a visible window whose title starts with
                // window.close, then clicks at 10,5 inside it. It is killed after 30 s so that a
                // missing window cannot hang the test.
                if (closePage)
                    using (var press = Process.Start("xdotool", "search --sync --onlyvisible --name ^window.close mousemove --window %1 10 5 click 1"))
                        if (!press.WaitForExit(30000))
                            press.Kill();
                // A program still running after 60 s is killed before the assertion fails, so it
                // does not outlive the test.
                var exited = program.WaitForExit(60000);
                if (!exited)
                    program.Kill();
                Assert.True(exited);
            }
            return ZalderenFillingHelperXml.LoadFromXml(outFile);
        }

        static QuavitecData Input(int action, string order, string position, string model, DrehRichtTyp direction)
        {
            // Each input gets a fresh random folder that is not created here, yet the new-design
            // test reads the DXF, pictures and PDF back from it.
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            return new QuavitecData
            {
                Action = action, OrderID = order, PositionID = position, ModelID = model, FittingDirection = (int)direction,
                MinThickness = 40, MaxThickness = 52, Material = "Holz & Glas", Commission = "Haus #3",
                DxfFile = Path.Combine(dir, "door.dxf"), PictureFileOutside = Path.Combine(dir, "outside.png"),
                PictureFileInside = Path.Combine(dir, "inside.png"), DocumentFile = Path.Combine(dir, "door.pdf"),
            };
        }

        [Fact]
        public void NewTakesThePositionDesignedOnThePage()
        {
            using (new StandIn("norvivex"))
            {
                var input = Input(1, "T-NEW", "3", "15", DrehRichtTyp.Rechts);
                // Only this test presses the page's close; the copy and Edi runs finish without
                // it.
                var output = Run(input, closePage: true);

                Assert.Equal(ResultType.OK, output.Result);
                Assert.Equal("15", output.ModelID);
                Assert.Equal("Lyra", output.Description);
                Assert.Equal((int)DrehRichtTyp.Rechts, output.FittingDirection);
                Assert.Equal(48, output.Thickness);
                Assert.Equal(1285.5, output.FillingPrice);
                Assert.Equal(0.7, output.Ug_Value);
                Assert.Equal(0.95, output.Up_Value);
                Assert.Equal("Füllung Lyra, DIN R, 48 mm", output.PositionText);
                // The written DXF must equal the stored lyra_R file byte for byte.
                Assert.Equal(File.ReadAllBytes(Path.Combine(Data, "lyra_R.dxf")), File.ReadAllBytes(input.DxfFile));
                Assert.True(new FileInfo(input.PictureFileOutside).Length > 0);
                Assert.True(new FileInfo(input.PictureFileInside).Length > 0);
                Assert.StartsWith("%PDF", File.ReadAllText(input.DocumentFile));
            }
        }

        [Fact]
        public void CopyAnswersOkForAStoredPositionAndNokForAnUnknownOne()
        {
            using (new StandIn("norvivex"))
            {
                var input = Input(4, "A-1000", "1", "27", DrehRichtTyp.Links);
                input.NewOrderID = "T-COPY";
                input.NewPositionID = "1";
                var output = Run(input);

                Assert.Equal(ResultType.OK, output.Result);
                Assert.Equal("Vega", output.Description);
                Assert.Equal(56, output.Thickness);
                Assert.Equal(File.ReadAllBytes(Path.Combine(Data, "vega_L.dxf")), File.ReadAllBytes(input.DxfFile));

                // The same input with a position the module does not know gives NOK.
                input.PositionID = "9";
                Assert.Equal(ResultType.NOK, Run(input).Result);
            }
        }

        [Fact]
        public void EdiClosesAtOnceWithNok()
        {
            using (new StandIn("norvivex"))
            {
                var output = Run(Input(3, "A-1000", "1", "27", DrehRichtTyp.Links));

                Assert.Equal(ResultType.NOK, output.Result);
                Assert.Equal("27", output.ModelID);
                // The model id is echoed back while the thickness stays 0.
                Assert.Equal(0, output.Thickness);
            }
        }
    }
}
