// Example caller of LORVATRA (011): plays a host program against the configurator service.
//   LorvatraExample /Url=SERVICE_URL [/ApiKey=KEY] [/InFile=input.xml] [/Timeout=SECONDS] JOB [ARGUMENTS...]
// Jobs without a Com prefix go through Win.HostServices (Web.HostServices for the web flow), Com* jobs
// through COM.HostServices, created with new and Initialize as a COM caller would.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs;
using Com = LORVATRA.BelmeLix.Configurator.Integration.COM;
using Web = LORVATRA.BelmeLix.Configurator.Integration.Web;
using Win = LORVATRA.BelmeLix.Configurator.Integration.Win;

namespace LorvatraExample
{
    static class Program
    {
        /// <summary>
        /// Case-insensitive, so /url= and /Url= are the same option. A repeated option keeps its
        /// last value.
        /// </summary>
        static readonly Dictionary<string, string> Options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Starts at 1. Wait resets it to the number of callbacks a job expects.
        /// </summary>
        static readonly CountdownEvent Pending = new CountdownEvent(1);
        // where the configuration page sends the user's browser once committed: a page of the host web application
        const string Redirect = "http://127.0.0.1/example/done?header=[MOD1]&detail=[MOD2]";

        /// <summary>
        /// Gives fallback only when the option is absent. "/Name=" yields an empty string, not the
        /// fallback.
        /// </summary>
        static string Option(string name, string fallback = null) => Options.TryGetValue(name, out var value) ? value : fallback;

        /// <summary>
        /// COM objects and the interactive jobs run on this thread, which needs a single-threaded
        /// apartment.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            var words = new List<string>();
            foreach (var arg in args)
            {
                var match = Regex.Match(arg, "^/(\\w+)=(.*)$");
                if (match.Success) Options[match.Groups[1].Value] = match.Groups[2].Value;
                else words.Add(arg);
            }
            // Exit codes: 2 for usage, 1 for a failed job, 0 for success.
            if (words.Count == 0 || Option("Url") == null)
            {
                Console.Error.WriteLine("usage: LorvatraExample /Url=SERVICE_URL [/ApiKey=KEY] [/InFile=input.xml] [/Timeout=SECONDS] JOB [ARGUMENTS...]");
                return 2;
            }
            try
            {
                // Missing job arguments surface as IndexOutOfRangeException, which the catch below
                // reports.
                Run(words[0], words.Skip(1).ToArray());
                return 0;
            }
            catch (Exception e)
            {
                // Only the exception type and message are printed, on standard output.
                Console.WriteLine("error: {0}: {1}", e.GetType().Name, e.Message);
                return 1;
            }
        }

        static Win.HostServices WinHost()
        {
            // The key is passed only when /ApiKey was given. Instance and Application default to
            // "Example".
            var host = Option("ApiKey") == null
                ? new Win.HostServices(Option("Instance", "Example"), Option("Application", "Example"), Option("Url"))
                : new Win.HostServices(Option("Instance", "Example"), Option("Application", "Example"), Option("Url"), Option("ApiKey"));
            // Timeout is whole seconds, default 60. A non-number throws FormatException here,
            // before any call is made.
            host.ConfigurationTimeout = TimeSpan.FromSeconds(int.Parse(Option("Timeout", "60")));
            return host;
        }

        static Web.HostServices WebHost()
        {
            return Option("ApiKey") == null
                ? new Web.HostServices(Option("Instance", "Example"), Option("Application", "Example"), Option("Url"))
                : new Web.HostServices(Option("Instance", "Example"), Option("Application", "Example"), Option("Url"), Option("ApiKey"));
        }

        static Com.HostServices ComHost()
        {
            var host = new Com.HostServices();
            // Initialize takes the place of constructor arguments, because a COM caller creates
            // the object with no arguments.
            if (Option("ApiKey") == null) host.Initialize(Option("Instance", "Example"), Option("Application", "Example"), Option("Url"));
            else host.Initialize(Option("Instance", "Example"), Option("Application", "Example"), Option("Url"), Option("ApiKey"));
            return host;
        }

        static void Run(string job, string[] a)
        {
            switch (job)
            {
                // background configure
                case "RunBackground": Print(WinHost().RunBackground(Inputs()[0])); break;
                // Wait sets the count before start runs, so a callback that fires at once is still
                // counted.
                case "RunBackgroundCallback": Wait(1, () => WinHost().RunBackground(Inputs()[0], Done, Failed)); break;
                // Inputs are read before Wait, so the count equals the number of requests. Each
                // request signals exactly once, through Done or Failed.
                case "RunBackgroundMany": var inputs = Inputs(); Wait(inputs.Count, () => WinHost().RunBackground(inputs.Select(i => new BackgroundConfigurationRequest(i, Done, Failed)).ToList())); break;
                case "RunPostProcess": Print(WinHost().RunPostProcess(Inputs()[0])); break;
                case "ListenForCompletion": Wait(1, () => WinHost().ListenForCompletion(Inputs()[0], Done, Failed)); break;
                // interactive configure
                case "RunInteractive": Print(WinHost().RunInteractive(Inputs()[0], "LORVATRA example")); break;
                case "WebInteractive": WebInteractive(Inputs()[0]); break;
                case "GetInteractiveUrl": Console.WriteLine(WebHost().GetInteractiveUrl(a[0], a[1], "LORVATRA example", Redirect)); break;
                case "SetInProgress": WinHost().SetInProgressInputParameters(Inputs()[0]); Console.WriteLine("in-progress input parameters set"); break;
                case "LoadInProgress": PrintInput(WinHost().LoadInprogressInputParameters(a[0], a[1])); break;
                // stored configurations
                case "Copy": Print(WinHost().Copy(a[0], a[1], a[2], a[3], false, true)); break;
                case "CopyAll": WinHost().Copy(a[0], a[1], false, true).ForEach(Print); break;
                case "Delete": WinHost().Delete(a[0], a[1]); Console.WriteLine("deleted {0}/{1}", a[0], a[1]); break;
                case "DeleteAll": WinHost().Delete(a[0]); Console.WriteLine("deleted {0}", a[0]); break;
                // The third argument is optional. Without it the export is written to the console.
                case "Export": Write(a.Length > 2 ? a[2] : null, WinHost().Export(a[0], a[1])); break;
                case "Import": Print(WinHost().Import(a[0], a[1], File.ReadAllText(a[2]))); break;
                case "Load": Print(WinHost().Load(a[0], a[1])); break;
                case "LoadAll": WinHost().Load(a[0]).ForEach(Print); break;
                case "LoadFull": Print(WinHost().LoadFullConfiguration(a[0], a[1])); break;
                case "Exists": Console.WriteLine(WinHost().Exists(a[0], a[1])); break;
                case "GetApplications": Console.WriteLine(string.Join(Environment.NewLine, WinHost().GetApplications())); break;
                // content
                case "GetContent": Save(WinHost().GetContent(a[0]), a.Length > 1 ? a[1] : "."); break;
                case "GetDynamicContent": foreach (var file in WinHost().GetDynamicContent(a[0], a[1])) Save(file, a.Length > 2 ? a[2] : "."); break;
                case "ExecuteExtension": Print(WinHost().ExecuteExtension(a[0], a.Skip(1).ToArray())); break;
                // queue
                case "QueueBackground": Console.WriteLine(WinHost().QueueBackground(Inputs()[0], a.Length > 0 ? a[0] : "Background")); break;
                case "QueuePostProcess": Console.WriteLine(WinHost().QueuePostProcess(Inputs()[0], a.Length > 0 ? a[0] : "PostProcess")); break;
                case "QueuedStatus": Console.WriteLine(WinHost().GetQueuedStatus(a[0])); break;
                // templates and output data
                case "SetMfgTemplate": WinHost().SetMfgTemplate(a[0], a.Skip(1).Select(n => new MfgTemplateAttribute { Name = Name(n), DataType = Type(n), Description = Name(n) }).ToList()); Console.WriteLine("mfg template {0} set", a[0]); break;
                case "SetIntegrationTemplate": WinHost().SetIntegrationTemplate(a[0], a[1], a.Skip(2).Select(n => new IntegrationTemplateAttribute { Name = Name(n), DataType = Type(n), Description = Name(n) }).ToList()); Console.WriteLine("integration template {0} set", a[0]); break;
                case "DeleteIntegrationTemplate": WinHost().DeleteIntegrationTemplate(a[0]); Console.WriteLine("integration template {0} deleted", a[0]); break;
                case "LoadIntegrationOutputData": foreach (var o in WinHost().LoadIntegrationOutputData(a[0], a[1], a.Length > 2 ? a[2] : null)) Console.WriteLine("{0} {1}: {2}", o.TemplateName, o.IntegrationOutputId, string.Join(", ", o.Attributes.Select(x => x.Name + "=" + x.Value?.Value))); break;
                case "LoadMfgData": foreach (var c in WinHost().LoadMfgData(a[0], a[1])) Console.WriteLine("{0}: {1}", c.ComponentName, Attributes(c.Attributes)); break;
                case "LoadComponentData": foreach (var c in WinHost().LoadComponentData(a[0], a[1])) Print(c); break;
                case "LoadUIData": foreach (var p in WinHost().LoadUIData(a[0], a[1])) Console.WriteLine("page {0} {1}: {2}", p.Number, p.Caption, string.Join(", ", p.Screens.Select(s => s.Title + " (" + s.ScreenOptions.Count + " options)"))); break;
                case "SetPredefinedAttribute": WinHost().SetPredefinedComponentAttribute(Name(a[0]), a[1], true, Type(a[0])); Console.WriteLine("predefined attribute {0} set", Name(a[0])); break;
                case "DeletePredefinedAttribute": WinHost().DeletePredefinedComponentAttribute(a[0]); Console.WriteLine("predefined attribute {0} deleted", a[0]); break;
                // the COM wrapper
                case "ComRunBackground": Print(ComHost().RunBackground(ComInput())); break;
                case "ComRunPostProcess": Print(ComHost().RunPostProcess(ComInput())); break;
                case "ComLoad": Print(ComHost().Load(a[0], a[1])); break;
                case "ComLoadFull": var full = ComHost().LoadFullConfiguration(a[0], a[1]); Console.WriteLine("{0}/{1} partial={2}", full.HeaderId, full.ConfigurationId, full.Partial); foreach (var c in full.Components) Console.WriteLine("  {0}: {1}", c.ComponentName, string.Join(", ", c.ComponentAttributes.Select(x => x.Name + "=" + x.Value?.Value))); break;
                case "ComCopyAll": foreach (var s in ComHost().CopyAll(a[0], a[1], false, true)) Print(s); break;
                // The argument order matches Import (a[2] is the file), but the COM method takes
                // the text first.
                case "ComImport": Print(ComHost().Import(File.ReadAllText(a[2]), a[0], a[1])); break;
                case "ComExists": Console.WriteLine(ComHost().Exists(a[0], a[1])); break;
                // ExecuteExtension takes the array by ref, so it has to be held in a local.
                case "ComExecuteExtension": var parameters = a.Skip(1).ToArray(); Print(ComHost().ExecuteExtension(a[0], ref parameters)); break;
                // The same host queues the job and then asks for the status of the returned id.
                case "ComQueueBackground": var com = ComHost(); var id = com.QueueBackground(ComInput(), a.Length > 0 ? a[0] : "Background"); Console.WriteLine("{0} {1}", id, com.GetQueuedStatus(id)); break;
                default: throw new ArgumentException("unknown job " + job);
            }
        }

        /// <summary>The web flow: prepare, open the URL as the user's browser would, finish.</summary>
        static void WebInteractive(InputParameters input)
        {
            var host = WebHost();
            var url = host.PrepareForInteractiveConfiguration(input, "LORVATRA example", Redirect);
            Console.WriteLine(url);
            var browser = (HttpWebRequest)WebRequest.Create(url);
            // Redirects are not followed, so a redirecting page prints its Location header;
            // otherwise the page body is printed.
            browser.AllowAutoRedirect = false;
            using (var page = (HttpWebResponse)browser.GetResponse())
                Console.WriteLine("page: {0} {1}", (int)page.StatusCode, page.Headers["Location"] ?? new StreamReader(page.GetResponseStream()).ReadToEnd());
            // Finishes with the same header and detail ids the URL was prepared for.
            Print(host.FinishInteractiveConfiguration(input.HeaderId, input.DetailId));
        }

        static void Wait(int count, Action start)
        {
            // Reset sets the count for this job, and Wait blocks until Done or Failed has
            // signalled that many times, with no timeout. A count of 0, for an empty input file,
            // returns at once.
            Pending.Reset(count);
            start();
            Pending.Wait();
        }

        static void Done(ConfigurationSummary summary)
        {
            Print(summary);
            // Signals after printing, so all output is written before Main goes on. Signalling
            // more often than the count throws InvalidOperationException.
            Pending.Signal();
        }

        static void Failed(InputParameters input, Exception error)
        {
            Console.WriteLine("{0}/{1}: error {2}: {3}", input.HeaderId, input.DetailId, error.GetType().Name, error.Message);
            Pending.Signal();
        }

        /// <summary>The input parameters of /InFile (input.xml beside the program by default), one per Input element.</summary>
        static List<InputParameters> Inputs()
        {
            // The default file is input.xml in the program's directory, not the working directory.
            return XElement.Load(Option("InFile", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "input.xml"))).Elements("Input").Select(e =>
            {
                // Missing optional attributes become "", while HeaderId, DetailId and PartNumber
                // stay null. Mode defaults to InteractiveRuleset and must match a
                // ConfigurationMode name exactly, case included.
                var input = new InputParameters
                {
                    HeaderId = (string)e.Attribute("HeaderId"), DetailId = (string)e.Attribute("DetailId"),
                    SourceHeaderId = (string)e.Attribute("SourceHeaderId") ?? "", SourceDetailId = (string)e.Attribute("SourceDetailId") ?? "",
                    PartNamespace = (string)e.Attribute("PartNamespace") ?? "", PartNumber = (string)e.Attribute("PartNumber"),
                    Profile = (string)e.Attribute("Profile") ?? "", Mode = (ConfigurationMode)Enum.Parse(typeof(ConfigurationMode), (string)e.Attribute("Mode") ?? "InteractiveRuleset")
                };
                foreach (var p in e.Elements("IntegrationParameter"))
                {
                    // Type Number is parsed with decimal.Parse in the current culture, and Boolean
                    // with bool.Parse. Any other or missing Type stores the text. Unparsable text
                    // throws FormatException.
                    if ((string)p.Attribute("Type") == "Number") input.IntegrationParameters.SetValue((string)p.Attribute("Name"), (decimal?)decimal.Parse(p.Value));
                    else if ((string)p.Attribute("Type") == "Boolean") input.IntegrationParameters.SetValue((string)p.Attribute("Name"), (bool?)bool.Parse(p.Value));
                    else input.IntegrationParameters.SetValue((string)p.Attribute("Name"), p.Value);
                }
                foreach (var o in e.Elements("RapidOption"))
                {
                    // Rapid options follow the same Type rule as integration parameters.
                    if ((string)o.Attribute("Type") == "Number") input.RapidOptions.Add((string)o.Attribute("Name"), decimal.Parse(o.Value));
                    else if ((string)o.Attribute("Type") == "Boolean") input.RapidOptions.Add((string)o.Attribute("Name"), bool.Parse(o.Value));
                    else input.RapidOptions.Add((string)o.Attribute("Name"), o.Value);
                }
                return input;
            }).ToList();
        }

        /// <summary>The first input as a COM caller fills it in.</summary>
        static Com.InputParameters ComInput()
        {
            // Only the first input of the file is used.
            var input = Inputs()[0];
            var com = new Com.InputParameters
            {
                HeaderId = input.HeaderId, DetailId = input.DetailId, SourceHeaderId = input.SourceHeaderId, SourceDetailId = input.SourceDetailId,
                PartNamespace = input.PartNamespace, PartNumber = input.PartNumber, Profile = input.Profile, Mode = (Com.ConfigurationMode)input.Mode
            };
            // Null parameters are skipped, so the COM object gets no value for them.
            foreach (var p in input.IntegrationParameters.Values.Where(p => !p.IsNull))
            {
                // Numbers pass through double here, so decimals beyond double precision are
                // rounded.
                if (p.Type == DataType.Number) com.IntegrationParameters.SetValueNumber(p.Name, p.ValueAsDouble.Value);
                else if (p.Type == DataType.Boolean) com.IntegrationParameters.SetValueBoolean(p.Name, p.ValueAsBool.Value);
                else com.IntegrationParameters.SetValueString(p.Name, p.ValueAsString);
            }
            foreach (var o in input.RapidOptions)
            {
                // Rapid option values are held as text and parsed with the invariant culture, so
                // "1.5" is read with a dot on any machine.
                if (o.Type == DataType.Number) com.RapidOptions.AddNumber(o.Name, double.Parse(o.Value, System.Globalization.CultureInfo.InvariantCulture));
                else if (o.Type == DataType.Boolean) com.RapidOptions.AddBoolean(o.Name, bool.Parse(o.Value));
                else com.RapidOptions.AddString(o.Name, o.Value);
            }
            return com;
        }

        // template attributes are written Name or Name:Type
        static string Name(string attribute) => attribute.Split(':')[0];
        /// <summary>
        /// Without a colon the type is String. Otherwise the part after the first colon must name a
        /// DataType member, and any further parts are ignored.
        /// </summary>
        static DataType Type(string attribute) => attribute.Contains(":") ? (DataType)Enum.Parse(typeof(DataType), attribute.Split(':')[1]) : DataType.String;

        static void Print(ConfigurationSummary summary)
        {
            if (summary == null) { Console.WriteLine("(no summary)"); return; }
            Console.WriteLine("{0}/{1}: {2} {3}", summary.HeaderId, summary.DetailId, summary.Result, summary.Message);
            // Details with an empty value are left out.
            Console.WriteLine("  summary: {0}", string.Join(", ", summary.SummaryDetails.Where(d => !string.IsNullOrEmpty(d.Value)).Select(d => d.PrintCode + "=" + d.Value)));
            Console.WriteLine("  pricing: {0}", string.Join(", ", summary.PricingDetails.Select(d => d.Description + " " + d.ValueAsString)));
            foreach (var p in summary.CommitParameters) Console.WriteLine("  {0} = {1}", p.Key, p.Value.ValueAsString);
            foreach (var c in summary.Content) Console.WriteLine("  content {0}", c);
        }

        static void Print(Com.IConfigurationSummary summary)
        {
            if (summary == null) { Console.WriteLine("(no summary)"); return; }
            Console.WriteLine("{0}/{1}: {2} {3} code {4} committed {5}", summary.HeaderId, summary.DetailId, summary.Result, summary.Message, summary.ConfigurationCode, summary.CommitDate);
            // Summary and pricing details are printed as one list, each tagged with its
            // DetailType.
            Console.WriteLine("  details: {0}", string.Join(", ", summary.SummaryDetails.GetValues().Concat(summary.PricingDetails.GetValues()).Where(d => !string.IsNullOrEmpty(d.Value)).Select(d => d.DetailType + " " + d.PrintCode + "=" + d.Value)));
        }

        static void Print(Configuration configuration)
        {
            Console.WriteLine("{0}/{1} partial={2}", configuration.HeaderId, configuration.ConfigurationId, configuration.Partial);
            foreach (var c in configuration.Components) Print(c);
            foreach (var c in configuration.BomComponents) Console.WriteLine("  bom {0}: {1}", c.ComponentName, Attributes(c.Attributes));
        }

        static void Print(Component component)
        {
            Console.WriteLine("  {0}: {1}", component.ComponentName, Attributes(component.ComponentAttributes));
        }

        static string Attributes(IEnumerable<LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.Attribute> attributes)
        {
            return string.Join(", ", attributes.Select(x => x.Name + "=" + x.Value?.Value));
        }

        static void Print(DataSet result)
        {
            foreach (DataTable table in result.Tables)
                foreach (DataRow row in table.Rows)
                    Console.WriteLine("{0}: {1}", table.TableName, string.Join(", ", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName + "=" + row[c])));
        }

        static void Print(ADODB.Recordset result)
        {
            // A recordset without fields counts as empty and is not moved.
            if (result.Fields.Count == 0) { Console.WriteLine("(empty recordset)"); return; }
            result.MoveFirst();
            Console.WriteLine("first record: {0}", string.Join(", ", Enumerable.Range(0, result.Fields.Count).Select(i => result.Fields[i].Name + "=" + result.Fields[i].Value)));
        }

        static void PrintInput(InputParameters input)
        {
            if (input == null) { Console.WriteLine("(no in-progress input parameters)"); return; }
            Console.WriteLine("{0}/{1} part {2} mode {3}", input.HeaderId, input.DetailId, input.PartNumber, input.Mode);
            foreach (var o in input.RapidOptions) Console.WriteLine("  {0} = {1}", o.Name, o.Value);
        }

        static void Save(FileContent content, string folder)
        {
            // GetFileName drops any directory part of the returned name, so the file always lands
            // in the chosen folder.
            var path = Path.Combine(folder, Path.GetFileName(content.Filename));
            File.WriteAllBytes(path, content.Blob);
            Console.WriteLine("{0}: {1} bytes", path, content.Blob.Length);
        }

        static void Write(string path, string text)
        {
            // A null path means the text goes to the console.
            if (path == null) Console.WriteLine(text);
            else { File.WriteAllText(path, text); Console.WriteLine("{0}: {1} characters", path, text.Length); }
        }
    }
}
