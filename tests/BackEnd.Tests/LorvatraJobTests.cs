/*
 * Drives the integration library's Win, Web and COM host services end to end against the
 * configurator server that the shared LorvatraV1Tests.Server fixture keeps running for the whole
 * class, over its V1, V2 and V3 endpoints. Each test builds a host from an instance name, an
 * application name, an endpoint URL and, for V3, a key. It then configures through that host and
 * checks the returned or stored summaries. Input builds the one-element request most tests send.
 * Field reads private fields by reflection so tests can reach the host's status listener and
 * service factory. Tests that change process-wide state, such as the thread culture or a config
 * file beside the program, put it back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using LORVATRA.BelmeLix.Configurator.Integration;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using LORVATRA.BelmeLix.Configurator.Integration.WCF;
using Xunit;
using Com = LORVATRA.BelmeLix.Configurator.Integration.COM;
using Web = LORVATRA.BelmeLix.Configurator.Integration.Web;
using Win = LORVATRA.BelmeLix.Configurator.Integration.Win;

namespace BackEnd.Tests
{
    /// <summary>LORVATRA's jobs through its HostServices against the stand-in configurator (module "configurator"), and the rules they rest on.</summary>
    public class LorvatraJobTests : IClassFixture<LorvatraV1Tests.Server>
    {
        const string V1 = "http://127.0.0.1:8791/";
        const string V2 = "http://127.0.0.1:8792/v2/ProductConfigurator.svc";
        const string V3 = "http://127.0.0.1:8793/v3/ProductConfigurator.svc";

        /// <summary>
        /// Reads a private instance field by reflection. A private field declared on a base class
        /// is not found through the derived type, so callers pass the declaring type for fields of
        /// HostServicesCommon. An unknown name makes GetField return null and the call throw
        /// NullReferenceException.
        /// </summary>
        static object Field(object owner, string name, Type declaring = null)
        {
            return (declaring ?? owner.GetType()).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Builds a request for one TOP element of the given width and a height of 1200 on side L,
        /// so a width of 900 shows up as "900 x 1200 mm L" in the description. Detail defaults to
        /// "1" and width to 1000.
        /// </summary>
        static InputParameters Input(string headerId, string detailId = "1", decimal width = 1000m)
        {
            var input = new InputParameters { HeaderId = headerId, DetailId = detailId, PartNumber = "TOP" };
            input.RapidOptions.Add("roSystem", "ALU39");
            input.RapidOptions.Add("roBoxSize", "205");
            input.RapidOptions.Add("roNumOfElements", 1m);
            input.RapidOptions.Add("roDimWidth", width);
            input.RapidOptions.Add("roDimHeight", 1200m);
            input.RapidOptions.Add("roOperationSide", "L");
            return input;
        }

        /// <summary>
        /// Reads the description text the configurator commits; the tests match dimensions in it.
        /// </summary>
        static string Description(ConfigurationSummary summary) => summary.CommitParameters["CfgDescription"].ValueAsString;

        [Theory]
        [InlineData(V1, null)]
        [InlineData(V3, "key")]
        public void BackgroundRequestsOfAListAnswerThroughTheirOwnCallbacksAndPostProcessRunsThePostRuleset(string url, string apiKey)
        {
            // Appending url.Length to each header id gives every theory row its own header.
            var host = new Win.HostServices("Example", "Example", url, apiKey);
            var answers = new Dictionary<string, string>();
            // Counts down once per request, whether it succeeded or failed, so Wait returns only
            // after both callbacks have fired.
            var done = new System.Threading.CountdownEvent(2);
            // Callbacks may run on other threads at the same time, so writes to the shared
            // dictionary are locked.
            Action<ConfigurationSummary> callback = s => { lock (answers) answers[s.DetailId] = Description(s); done.Signal(); };
            Action<InputParameters, Exception> errorCallback = (i, e) => { lock (answers) answers[i.DetailId] = e.Message; done.Signal(); };

            // Each request carries its own callbacks, and answers are keyed by detail id. Detail 2
            // must report 1100, which proves the answers were not crossed.
            host.RunBackground(new[] { Input("LIST" + url.Length, "1", 900m), Input("LIST" + url.Length, "2", 1100m) }.Select(i => new BackgroundConfigurationRequest(i, callback, errorCallback)).ToList());
            // Wait returns false after 30 seconds, so a lost callback fails the test instead of
            // hanging it.
            Assert.True(done.Wait(TimeSpan.FromSeconds(30)));
            var post = Input("POST" + url.Length);
            var summary = host.RunPostProcess(post);

            Assert.Contains("900 x 1200 mm L", answers["1"]);
            Assert.Contains("1100 x 1200 mm L", answers["2"]);
            Assert.Equal(ConfigurationResult.Success, summary.Result);
            // RunPostProcess sets the mode on the input object the caller passed, so the caller's
            // instance is checked here.
            Assert.Equal(ConfigurationMode.PostConfigurationRuleset, post.Mode);
        }

        [Theory]
        [InlineData(V1, null)]
        [InlineData(V2, null)]
        [InlineData(V3, "key")]
        public void ABackgroundConfigurationThatDoesNotAnswerInTimeThrowsATimeout(string url, string apiKey)
        {
            // With a zero timeout, any answer that has not arrived at once is already late.
            var host = new Win.HostServices("Example", "Example", url, apiKey) { ConfigurationTimeout = TimeSpan.Zero };

            Assert.Throws<TimeoutException>(() => host.RunBackground(Input("LATE" + url.Length)));
        }

        [Theory]
        [InlineData(V1, null)]
        [InlineData(V2, null)]
        [InlineData(V3, "key")]
        public void AListenWhileThePollingLoopIsEndingIsStillPolledAndTimedOut(string url, string apiKey)
        {
            // One second is short enough that the first listen times out. Its callback then fires
            // even if the configurator never answers.
            var host = new Win.HostServices("Example", "Example", url, apiKey) { ConfigurationTimeout = TimeSpan.FromSeconds(1) };
            // The lock that the status polling loop takes sits two objects deep: host, then its
            // service (declared on HostServicesCommon), then the listener.
            var loopLock = Field(Field(Field(host, "_service", typeof(HostServicesCommon)), "_configurationStatusListener"), "_lock");
            var first = new System.Threading.ManualResetEvent(false);
            var late = new System.Threading.ManualResetEvent(false);

            // Success and error both set the same event, because only the loop's progress matters
            // here.
            host.ListenForCompletion(Input("RACE" + url.Length, "1"), s => first.Set(), (i, e) => first.Set());
            Assert.True(first.WaitOne(TimeSpan.FromSeconds(10)));
            // Holding the loop's lock pins the loop just after it counted zero pending entries.
            // The second listen is then added at the moment the loop would stop.
            lock (loopLock)
            {
                // the loop, its one entry timed out, reads zero pending within a second and waits here
                System.Threading.Thread.Sleep(2000);
                host.ListenForCompletion(Input("RACE" + url.Length, "2"), s => late.Set(), (i, e) => late.Set());
            }

            // The late entry must still get a callback, either a result or a timeout, so the loop
            // must not end while it is pending.
            Assert.True(late.WaitOne(TimeSpan.FromSeconds(10)));
        }

        [Theory]
        [InlineData(V1, null)]
        [InlineData(V2, null)]
        [InlineData(V3, "key")]
        public void UnderACommaCultureIntegrationNumbersAndDatesGoAndComeBackInvariantly(string url, string apiKey)
        {
            var host = new Win.HostServices("Example", "Example", url, apiKey);
            var input = Input("RATE" + url.Length);
            // Both values travel as integration parameters and must not be formatted with the
            // thread's culture on the way out or back.
            input.IntegrationParameters.SetValue("ExchangeRate", 1.1m);
            input.IntegrationParameters.SetValue("Delivery", (DateTime?)new DateTime(2024, 2, 1));
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Both the current thread and the default for new threads are set to a comma culture,
            // so that work the library does on its own threads formats numbers with a decimal
            // comma too.
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                var summary = host.RunBackground(input);

                // TOP, one element 1000 x 1200: (180 + 35 + 92 * 1.0 * 1.2) * 1.1
                Assert.Equal(357.94m, summary.CommitParameters["ConfiguredPrice"].ValueAsDecimal);
                // The rate of 1.1 sent with the input scales the price checked above: 35 + 92 *
                // 1.0 * 1.2 = 145.4, then (180 + 145.4) * 1.1 = 357.94. The rate must also come
                // back unchanged in the summary's input.
                Assert.Equal(1.1m, summary.InputParameters.IntegrationParameters["ExchangeRate"].ValueAsDecimal);
                Assert.Equal(new DateTime(2024, 2, 1), summary.InputParameters.IntegrationParameters["Delivery"].ValueAsDateTime);
                // Under de-DE the dot is a group separator, so a culture-bound parse of "12.5"
                // would give 125. This checks that the parse is invariant.
                Assert.Equal(12.5m, new LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.AttributeValue(DataType.Number, "12.5").ValueAsDecimal);
            }
            finally
            {
                // Setting the default to null lets new threads fall back to the system culture
                // again.
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = null;
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void WebInteractiveConfigurationIsCommittedWhenTheBrowserOpensItsPageAndCancelledOtherwise()
        {
            var host = new Web.HostServices("Example", "Example", V1);
            // The return URL carries the [MOD1] and [MOD2] placeholders; the redirect must fill
            // them with the header and detail ids.
            var url = host.PrepareForInteractiveConfiguration(Input("WEB"), "Example", "http://127.0.0.1/done?h=[MOD1]&d=[MOD2]");
            var browser = (HttpWebRequest)WebRequest.Create(url);
            // Nothing listens at the return address, so the redirect is read from the Location
            // header instead of being followed.
            browser.AllowAutoRedirect = false;
            using (var page = (HttpWebResponse)browser.GetResponse())
                Assert.Equal("http://127.0.0.1/done?h=WEB&d=1", page.Headers["Location"]);

            // Opening the page is what turns Finish into Success. The second configuration below
            // is prepared without a return URL and never opened, so Finish reports Cancel.
            Assert.Equal(ConfigurationResult.Success, host.FinishInteractiveConfiguration("WEB", "1").Result);
            host.PrepareForInteractiveConfiguration(Input("WEB-UNOPENED"), "Example", null);
            Assert.Equal(ConfigurationResult.Cancel, host.FinishInteractiveConfiguration("WEB-UNOPENED", "1").Result);
        }

        [Fact]
        public void AllConfigurationsOfAHeaderAreCopiedLoadedAndDeleted()
        {
            var host = new Win.HostServices("Example", "Example", V1);
            host.RunBackground(Input("ALL", "1", 900m));
            host.RunBackground(Input("ALL", "2", 1100m));

            // Copying by header alone copies every detail, and the summaries come back in detail
            // order.
            Assert.Equal(new[] { "1", "2" }, host.Copy("ALL", "ALL-COPY", false, true).Select(s => s.DetailId));
            // Widths are read from the copy's summary details as strings, which shows the copy
            // kept each detail's own options.
            Assert.Equal(new[] { "900", "1100" }, host.Load("ALL-COPY").Select(s => s.SummaryDetails.First(d => d.PrintCode == "CompElement1.DimWidth").Value));
            host.Delete("ALL-COPY");
            // Loading a header with no configurations gives an empty list, while the source header
            // below keeps both.
            Assert.Empty(host.Load("ALL-COPY"));
            Assert.Equal(2, host.Load("ALL").Count);
        }

        [Fact]
        public void ContentOfASummaryAndTheDynamicContentAreTheConfigurationsDrawing()
        {
            var host = new Win.HostServices("Example", "Example", V1);
            var summary = host.RunBackground(Input("CONTENT", "1", 1300m));

            // A summary lists its content by reference, and GetContent fetches the file for that
            // reference.
            var content = host.GetContent(summary.Content.Single());
            var dynamic = host.GetDynamicContent("CONTENT", "1").Single();

            Assert.Equal("drawing.svg", content.Filename);
            // The blob is UTF-8 SVG text that names the element and its dimensions, so a width of
            // 1300 must appear in it.
            Assert.Contains("CompElement1 1300 x 1200", System.Text.Encoding.UTF8.GetString(content.Blob));
            // The dynamic content for the same header and detail must be byte for byte the same
            // drawing.
            Assert.Equal(content.Blob, dynamic.Blob);
        }

        [Fact]
        public void ComCallerConfiguresLoadsCopiesAndAsksForConfigurationsThroughTheWrapper()
        {
            var com = new Com.HostServices();
            // A COM host is built empty; every call needs Initialize first (see the last test).
            com.Initialize("Example", "Example", V1);
            var input = new Com.InputParameters { HeaderId = "COM", DetailId = "1", PartNumber = "TOP" };
            // The COM input takes typed adds, so string options and numeric options go in through
            // separate methods.
            foreach (var option in new[] { "roSystem=ALU39", "roBoxSize=205", "roOperationSide=R" })
                input.RapidOptions.AddString(option.Split('=')[0], option.Split('=')[1]);
            input.RapidOptions.AddNumber("roNumOfElements", 1);
            input.RapidOptions.AddNumber("roDimWidth", 1250);
            input.RapidOptions.AddNumber("roDimHeight", 1000);

            var summary = com.RunBackground(input);

            // The COM result enum uses its own names, so success reads as Successful here.
            Assert.Equal(Com.ConfigurationResult.Successful, summary.Result);
            Assert.Contains(summary.SummaryDetails.GetValues(), d => d.PrintCode == "CompElement1.DimWidth" && d.Value == "1250");
            Assert.Equal(Com.ConfigurationResult.Successful, com.Load("COM", "1").Result);
            // CopyAll returns one summary per copied detail, each under the target header.
            Assert.Equal(new[] { "COM-COPY" }, com.CopyAll("COM", "COM-COPY", false, true).Select(s => s.HeaderId));
            Assert.Equal(new[] { "CompBox", "CompElement1" }, com.LoadFullConfiguration("COM-COPY", "1").Components.Select(c => c.ComponentName));
            Assert.True(com.Exists("COM-COPY", "1"));
            Assert.False(com.Exists("COM-NONE", "1"));
        }

        [Fact]
        public void InProgressInputIsKeptAndItsInteractiveUrlCommitsItWhenOpened()
        {
            var host = new Web.HostServices("Example", "Example", V2);
            host.SetInProgressInputParameters(Input("PROGRESS", "1", 1400m));

            // In-progress input is stored as given without being configured, and its numeric
            // option comes back as the string "1400".
            Assert.Equal("1400", host.LoadInprogressInputParameters("PROGRESS", "1").RapidOptions["roDimWidth"].Value);
            // The interactive URL is built from the stored in-progress input, not from an input
            // passed here.
            var browser = (HttpWebRequest)WebRequest.Create(host.GetInteractiveUrl("PROGRESS", "1", "Example", "http://127.0.0.1/done"));
            browser.AllowAutoRedirect = false;
            // Only opening the page matters; the redirect is not followed and the response is
            // closed right away.
            browser.GetResponse().Close();
            Assert.Contains("1400 x 1200 mm L", Description(host.FinishInteractiveConfiguration("PROGRESS", "1")));
            // Finishing the configuration consumes the in-progress entry, so loading it again
            // gives null.
            Assert.Null(host.LoadInprogressInputParameters("PROGRESS", "1"));
        }

        [Fact]
        public void OutputDataCarriesTheMfgTemplateAndThePredefinedAttributeWhileItIsSet()
        {
            var host = new Win.HostServices("Example", "Example", V3, "key");
            // Template attributes carry a default value, and that value shows up in the
            // manufacturing data of later configurations.
            host.SetMfgTemplate("Production", new List<MfgTemplateAttribute> { new MfgTemplateAttribute { Name = "Colour", DataType = DataType.String, DefaultValue = "RAL9016" } });
            // The predefined attribute is attached only to configurations run while it is set.
            // Detail 1 runs before the delete and detail 2 after it.
            host.SetPredefinedComponentAttribute("Supplier", "Supplier of the part", true, DataType.String);
            host.RunBackground(Input("OUTPUT", "1"));
            host.DeletePredefinedComponentAttribute("Supplier");
            host.RunBackground(Input("OUTPUT", "2"));

            Assert.Equal("RAL9016", host.LoadMfgData("OUTPUT", "1")[1].Attributes.Single(a => a.Name == "Colour").Value.ValueAsString);
            Assert.Contains(host.LoadComponentData("OUTPUT", "1")[0].ComponentAttributes, a => a.Name == "Supplier");
            Assert.DoesNotContain(host.LoadComponentData("OUTPUT", "2")[0].ComponentAttributes, a => a.Name == "Supplier");
            // The UI data holds one set of screens, titled after the configuration's components.
            Assert.Equal(new[] { "CompBox", "CompElement1" }, host.LoadUIData("OUTPUT", "1").Single().Screens.Select(screen => screen.Title));
            // A host for another instance lists that instance's applications.
            Assert.Equal(new[] { "Alnotro", "AlnotroTest" }, new Win.HostServices("Alnotro", "Alnotro", V3, "key").GetApplications());
        }

        [Fact]
        public void ComCallerWithAnApiKeyPlacesAnOrderAsARecordsetAndQueuesAConfiguration()
        {
            var com = new Com.HostServices();
            com.Initialize("Alnotro", "Alnotro", V3, "key");
            // The order line refers to COM-ORDER/1, so that configuration is stored first through
            // a Win host with the shared two-element input.
            new Win.HostServices("Alnotro", "Alnotro", V3, "key").RunBackground(LorvatraV1Tests.Input("COM-ORDER"));
            var order = new[] { "<Order><DealerId>D1000</DealerId><Password>alnotro</Password><SalesOrderLines><Line><LineNumber>1</LineNumber><HeaderID>COM-ORDER</HeaderID><DetailID>1</DetailID>"
                + "<Quantity>3</Quantity><UnitPrice>100</UnitPrice><CurrencyCode>EUR</CurrencyCode></Line></SalesOrderLines></Order>" };

            // The order is passed by ref as a one-string array, and the result comes back as a
            // recordset.
            var placed = com.ExecuteExtension("AlnotroPlaceOrder", ref order);
            // The recordset must be moved to its first row before its Fields can be read.
            placed.MoveFirst();
            var requestId = com.QueueBackground(new Com.InputParameters { HeaderId = "COM-QUEUED", DetailId = "1", PartNumber = "NONE" }, "Background");

            Assert.Equal(new object[] { "Status", "success" }, new[] { placed.Fields[0].Name, placed.Fields[0].Value });
            // The total is quantity times unit price: 3 * 100 = 300.00 EUR.
            Assert.Contains("total 300.00 EUR", (string)placed.Fields[1].Value);
            var watch = System.Diagnostics.Stopwatch.StartNew();
            // Statuses up to and including Processing count as unfinished. Polling stops at any
            // later status or after 20 seconds.
            while (com.GetQueuedStatus(requestId) <= Com.QueueStatus.Processing && watch.Elapsed < TimeSpan.FromSeconds(20))
                System.Threading.Thread.Sleep(200);
            Assert.Equal(Com.QueueStatus.Error, com.GetQueuedStatus(requestId));
        }

        [Theory]
        [InlineData("", "Application", V1, null, "Instance name is not a valid value")]
        [InlineData("Instance", "", V1, null, "Application name is not a valid value")]
        [InlineData("Instance", "Application", "", null, "Service URL is not a valid value")]
        [InlineData("Instance", "Application", "no url", null, "Service url is not a valid URI")]
        [InlineData("Instance", "Application", V3, null, "Use of an Api Key or client certificate is required for use against the v3 service.")]
        public void HostServicesRejectMissingArgumentsAndAV3UrlWithoutKey(string instance, string application, string url, string apiKey, string message)
        {
            // Each row leaves one argument empty or invalid, and the exception message is compared
            // exactly. A V3 URL without a key is rejected at construction.
            var error = Assert.Throws<ArgumentException>(() => new Win.HostServices(instance, application, url, apiKey));

            Assert.Equal(message, error.Message);
        }

        [Theory]
        [InlineData(V1)]
        [InlineData(V2)]
        [InlineData(V3)]
        public void ConfigServiceConfigBesideTheProgramReplacesTheDefaultBinding(string url)
        {
            // Builds a fresh host on each call, so the binding reflects whatever config file
            // exists at that moment. The chain reads service, then factory, then binding through
            // private fields.
            Func<Binding> binding = () => (Binding)Field(Field(Field(new Win.HostServices("Instance", "Application", url, "key"), "_service", typeof(HostServicesCommon)), "_configuratorServiceFactory"), "_binding");
            // The file is looked for beside the program's own configuration file, and any existing
            // copy is saved so the finally block can restore it.
            var file = Path.Combine(Path.GetDirectoryName(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile), "ConfigService.config");
            var present = File.Exists(file) ? File.ReadAllText(file) : null;
            File.Delete(file);
            try
            {
                // With no file, the default binding is a custom binding that includes the compact
                // message encoder.
                Assert.NotNull(((CustomBinding)binding()).Elements.Find<CompactMessageEncodingBindingElement>());
                // The endpoint name and contract in this file are what a host must match in order
                // to take the basic HTTP binding and its 7-second send timeout.
                File.WriteAllText(file, "<configuration><system.serviceModel><bindings><basicHttpBinding><binding name=\"plain\" sendTimeout=\"00:00:07\" /></basicHttpBinding></bindings>"
                    + "<client><endpoint address=\"" + url + "\" binding=\"basicHttpBinding\" bindingConfiguration=\"plain\" contract=\"Configurator\" name=\"configurator\" /></client></system.serviceModel></configuration>");
                var configured = binding();

                Assert.IsType<BasicHttpBinding>(configured);
                Assert.Equal(TimeSpan.FromSeconds(7), configured.SendTimeout);
            }
            finally
            {
                // The file is deleted if none existed before; otherwise its saved text is written
                // back.
                if (present == null) File.Delete(file);
                else File.WriteAllText(file, present);
            }
        }

        /// <summary>
        /// Calls the internal mapper's static Map through reflection, with a null target because
        /// the method is static, to turn an integration summary into its COM form.
        /// </summary>
        static Com.IConfigurationSummary ComMap(ConfigurationSummary summary)
        {
            var mapper = typeof(HostServicesCommon).Assembly.GetType("LORVATRA.BelmeLix.Configurator.Integration.Impl.ComToIntegrationMapper");
            return (Com.IConfigurationSummary)mapper.GetMethod("Map", new[] { typeof(ConfigurationSummary) }).Invoke(null, new object[] { summary });
        }

        [Theory]
        [InlineData(ConfigurationResult.Success, Com.ConfigurationResult.Successful)]
        [InlineData(ConfigurationResult.Error, Com.ConfigurationResult.Error)]
        [InlineData(ConfigurationResult.PartialSave, Com.ConfigurationResult.Partial)]
        [InlineData(ConfigurationResult.Cancel, Com.ConfigurationResult.Cancelled)]
        [InlineData(ConfigurationResult.Queued, Com.ConfigurationResult.Queued)]
        [InlineData(ConfigurationResult.Processing, Com.ConfigurationResult.Processing)]
        public void ComSummaryRenamesTheResultAndTakesCodeAndDateFromTheCommitParameters(ConfigurationResult result, Com.ConfigurationResult comResult)
        {
            var input = new InputParameters { HeaderId = "H1", DetailId = "1", PartNumber = "TOP" };
            input.RapidOptions.Add("roDimWidth", 1200m);
            // Only ConfigurationCode and Weight are committed, so the COM commit date and template
            // code must come out as empty strings.
            var summary = new ConfigurationSummary("done", result, input, new[] { new CommitParameter("ConfigurationCode", "TOP-1200"), new CommitParameter("Weight", (decimal?)12.5m) },
                new[] { new SummaryDetail(1, "W", "Width", "1200") }, null, null, null, new[] { "http://127.0.0.1:8781/H1/1.png" });

            var com = ComMap(summary);

            Assert.Equal(comResult, com.Result);
            Assert.Equal(new object[] { "H1", "1", "done", "TOP-1200", "", "" }, new object[] { com.HeaderId, com.DetailId, com.Message, com.ConfigurationCode, com.CommitDate, com.TemplateCode });
            // A decimal commit parameter maps to the COM Number type, and so does the decimal
            // width option checked below.
            Assert.Equal(Com.ConfigurationDataType.Number, com.Parameters.GetValue("Weight").Type);
            Assert.Equal(new object[] { Com.DetailType.Summary, "Width", "1200" }, new object[] { com.SummaryDetails.GetValues()[0].DetailType, com.SummaryDetails.GetValues()[0].Description, com.SummaryDetails.GetValues()[0].Value });
            Assert.Equal("TOP", com.InputParameters.PartNumber);
            Assert.Equal(Com.ConfigurationDataType.Number, com.InputParameters.RapidOptions.GetValues()[0].Type);
            Assert.Equal(new[] { "http://127.0.0.1:8781/H1/1.png" }, com.Content.GetValues());
        }

        [Fact]
        public void ComHostServicesRefuseEveryCallBeforeInitialize()
        {
            // Load stands in for any call here; an uninitialized COM host throws
            // ApplicationException with this exact message.
            var error = Assert.Throws<ApplicationException>(() => new Com.HostServices().Load("H1", "1"));

            Assert.Equal("Host services has not been initialized.", error.Message);
        }
    }
}
