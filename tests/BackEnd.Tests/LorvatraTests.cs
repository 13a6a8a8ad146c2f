/*
 * Unit tests for parts of the integration library that need no running configurator, or that reach
 * its internal types through reflection. They check that a host picks its service implementation
 * from the URL's version path, and that the compact encoder round-trips a message under Deflate
 * and GZip. They also cover equality and hashing of the data types, null numbers and JSON values
 * surviving a clone, and typed reads of output attributes. The last two tests check that a binding
 * kind is built from a config file, and that the interactive form writes a browser emulation value
 * to the registry, which the test removes before and after.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel.Channels;
using LORVATRA.BelmeLix.Configurator.Integration;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using LORVATRA.BelmeLix.Configurator.Integration.WCF;
using Microsoft.Win32;
using Xunit;
using Outputs = LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs;

namespace BackEnd.Tests
{
    public class LorvatraTests
    {
        [Theory]
        [InlineData("http://127.0.0.1:8791/ConfigService.svc", "LORVATRA.BelmeLix.Configurator.Integration.Impl")]
        [InlineData("http://127.0.0.1:8792/v2/ProductConfigurator.svc", "LORVATRA.BelmeLix.Configurator.Integration.Impl.V2")]
        [InlineData("http://127.0.0.1:8793/v3/ProductConfigurator.svc", "LORVATRA.BelmeLix.Configurator.Integration.Impl.V3")]
        public void HostServicesResolveTheServiceOfTheUrlsVersionAndTheFormLauncher(string url, string serviceNamespace)
        {
            // A key is passed for every row because a V3 URL without one is rejected.
            var host = new LORVATRA.BelmeLix.Configurator.Integration.Win.HostServices("Instance", "Application", url, "key");

            // The service namespace follows the URL's path: a root path gives Impl, a path under
            // /v2/ gives Impl.V2 and a path under /v3/ gives Impl.V3.
            Assert.Equal(serviceNamespace, Field(host, "_service").GetType().Namespace);
            Assert.Equal("InteractiveConfigFormLauncher", Field(host, "_configFormLauncher").GetType().Name);
        }

        /// <summary>
        /// Both fields are declared on HostServicesCommon, so the lookup goes through that type
        /// rather than the host's own type.
        /// </summary>
        static object Field(object host, string name)
        {
            return typeof(HostServicesCommon).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(host);
        }

        [Theory]
        [InlineData(CompressionMethod.Deflate)]
        [InlineData(CompressionMethod.GZip)]
        public void CompactEncoderCompressesAMessageAndReadsItBack(CompressionMethod method)
        {
            var element = new CompactMessageEncodingBindingElement(method);
            // The compact element wraps an inner encoder, and the binary encoder does the actual
            // message encoding.
            element.SetInnerBindingElement(new BinaryMessageEncodingBindingElement());
            var encoder = element.CreateMessageEncoderFactory().Encoder;
            var stream = new MemoryStream();

            // A 5000-character run of one letter compresses to a few bytes, so the stream stays
            // far under the 1000 bytes checked below.
            encoder.WriteMessage(Message.CreateMessage(encoder.MessageVersion, "urn:Configure", new string('x', 5000)), stream);
            stream.Position = 0;
            var back = encoder.ReadMessage(stream, 64, encoder.ContentType);

            Assert.True(stream.Length < 1000);
            // GZip output starts with the bytes 1f 8b, which Deflate output does not carry, so the
            // first two bytes reveal which method was used.
            Assert.Equal(method == CompressionMethod.GZip, stream.GetBuffer()[0] == 0x1f && stream.GetBuffer()[1] == 0x8b);
            Assert.Equal("urn:Configure", back.Headers.Action);
            Assert.Equal(new string('x', 5000), back.GetBody<string>());
        }

        [Fact]
        public void EqualDetailsSummaryListsRapidOptionsAndParametersHashAlike()
        {
            // Factories make distinct but equal instances, so Contains tests value equality and
            // hashing, not reference identity.
            Func<Detail> detail = () => new Detail(1, 1, "Base", "Base price", DetailType.Pricing, DataType.Number, "180.00");
            Func<SummaryDetailList> list = () => new SummaryDetailList(new[] { new SummaryDetail(1, "CompBox.System", "System", "ALU39") });
            var options = new RapidOptionList();
            // An option with a null string value must still hash the same as its clone.
            options.Add("roColour", (string)null);

            Assert.Contains(detail(), new HashSet<Detail> { detail() });
            Assert.Contains(list(), new HashSet<SummaryDetailList> { list() });
            Assert.Single(new HashSet<RapidOption> { options["roColour"], options["roColour"].Clone() });
            // The names differ only in case, yet the sets treat the two parameters as equal.
            Assert.Contains(new IntegrationParameter("Quantity", 2m), new HashSet<IntegrationParameter> { new IntegrationParameter("quantity", 2m) });
        }

        [Fact]
        public void NullNumbersStayNullAndACloneKeepsAJsonObject()
        {
            var value = new Outputs.AttributeValue(DataType.Number, "1");
            var parameters = new IntegrationParameterCollection();
            parameters.AddJsonObject("Options", "{\"colour\":\"RAL9016\"}");
            parameters.SetValue("Quantity", (int?)null);
            parameters.SetValue("Weight", (double?)null);

            // Setting a null of either numeric type leaves the value null rather than zero.
            value.SetValue((double?)null);
            Assert.True(value.IsNull);
            value.SetValue((int?)null);
            Assert.True(value.IsNull);
            // The clone must keep the JSON flag and the typed nulls.
            var clone = parameters.Clone();
            Assert.True(clone["Options"].IsJsonObject);
            Assert.Null(clone["Quantity"].ValueAsInt);
            Assert.Null(clone["Weight"].ValueAsDouble);
        }

        [Fact]
        public void AttributesAreReadAsDoubleDateTimeAndNullableTypes()
        {
            var attributes = new Outputs.AttributeCollection(new List<Outputs.Attribute>
            {
                new Outputs.Attribute { Name = "DimWidth", Value = new Outputs.AttributeValue(DataType.Number, "1000.5") },
                new Outputs.Attribute { Name = "Delivery", Value = new Outputs.AttributeValue(DataType.DateTime, "2024-02-01") },
            });

            // The same numeric text is read as a double and as a nullable decimal, and the date
            // text is read as a DateTime.
            Assert.Equal(1000.5, attributes.GetAttributeOrDefault<double>("DimWidth"));
            Assert.Equal(1000.5m, attributes.GetAttributeOrDefault<decimal?>("DimWidth"));
            Assert.Equal(new DateTime(2024, 2, 1), attributes.GetAttributeOrDefault<DateTime>("Delivery"));
        }

        [Fact]
        public void ABindingKindTheSelectorDoesNotListIsBuiltFromTheConfigFile()
        {
            // The config is written to the temp folder and passed by path, so nothing beside the
            // program changes.
            var file = Path.Combine(Path.GetTempPath(), "LorvatraWebBinding.config");
            File.WriteAllText(file, "<configuration><system.serviceModel><bindings><webHttpBinding><binding name=\"web\" sendTimeout=\"00:00:07\" /></webHttpBinding></bindings>"
                + "<client><endpoint address=\"http://127.0.0.1:8791/\" binding=\"webHttpBinding\" bindingConfiguration=\"web\" contract=\"Configurator\" /></client></system.serviceModel></configuration>");
            var provider = typeof(HostServicesCommon).Assembly.GetType("LORVATRA.BelmeLix.Configurator.Integration.Impl.Common.WcfServiceConfigurationProvider");
            try
            {
                // The provider has a non-public constructor, hence the true flag. GetBinding takes
                // the file path and a one-minute timeout.
                var binding = (Binding)provider.GetMethod("GetBinding").Invoke(Activator.CreateInstance(provider, true), new object[] { file, TimeSpan.FromMinutes(1) });

                Assert.Equal("WebHttpBinding", binding.GetType().Name);
                // The file's 7-second send timeout wins over the one-minute value passed in.
                Assert.Equal(TimeSpan.FromSeconds(7), binding.SendTimeout);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TheBrowserEmulationValueIsWrittenUnderTheExecutablesFileName()
        {
            const string emulation = "SOFTWARE\\Microsoft\\Internet Explorer\\MAIN\\FeatureControl\\FEATURE_BROWSER_EMULATION";
            var exeName = Path.GetFileName(System.Windows.Forms.Application.ExecutablePath);
            // Any earlier value is removed first, so the assertion can only pass if the form
            // writes it again.
            using (var key = Registry.CurrentUser.CreateSubKey(emulation))
                key.DeleteValue(exeName, false);
            try
            {
                // Building the form with a null argument and disposing it at once is enough to
                // make it write the value.
                var form = typeof(HostServicesCommon).Assembly.GetType("LORVATRA.BelmeLix.Configurator.Integration.Impl.InteractiveConfigurationForm");
                ((IDisposable)Activator.CreateInstance(form, new object[] { null })).Dispose();

                using (var key = Registry.CurrentUser.OpenSubKey(emulation))
                    Assert.Equal(10000, key.GetValue(exeName));
            }
            finally
            {
                // The key is opened writable so the value the form added can be removed.
                using (var key = Registry.CurrentUser.OpenSubKey(emulation, true))
                    key.DeleteValue(exeName, false);
            }
        }
    }
}
