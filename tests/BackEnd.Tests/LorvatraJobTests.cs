using System;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using LORVATRA.BelmeLix.Configurator.Integration;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using LORVATRA.BelmeLix.Configurator.Integration.WCF;
using Xunit;
using Com = LORVATRA.BelmeLix.Configurator.Integration.COM;
using Win = LORVATRA.BelmeLix.Configurator.Integration.Win;

namespace BackEnd.Tests
{
    public class LorvatraJobTests
    {
        const string V1 = "http://127.0.0.1:8791/ConfigService.svc";
        const string V2 = "http://127.0.0.1:8792/v2/ProductConfigurator.svc";
        const string V3 = "http://127.0.0.1:8793/v3/ProductConfigurator.svc";

        static object Field(object owner, string name, Type declaring = null)
        {
            return (declaring ?? owner.GetType()).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        [Theory]
        [InlineData("", "Application", V1, null, "Instance name is not a valid value")]
        [InlineData("Instance", "", V1, null, "Application name is not a valid value")]
        [InlineData("Instance", "Application", "", null, "Service URL is not a valid value")]
        [InlineData("Instance", "Application", "no url", null, "Service url is not a valid URI")]
        [InlineData("Instance", "Application", V3, null, "Use of an Api Key or client certificate is required for use against the v3 service.")]
        public void HostServicesRejectMissingArgumentsAndAV3UrlWithoutKey(string instance, string application, string url, string apiKey, string message)
        {
            var error = Assert.Throws<ArgumentException>(() => new Win.HostServices(instance, application, url, apiKey));

            Assert.Equal(message, error.Message);
        }

        [Theory]
        [InlineData(V1)]
        [InlineData(V2)]
        [InlineData(V3)]
        public void ConfigServiceConfigBesideTheProgramReplacesTheDefaultBinding(string url)
        {
            Func<Binding> binding = () => (Binding)Field(Field(Field(new Win.HostServices("Instance", "Application", url, "key"), "_service", typeof(HostServicesCommon)), "_configuratorServiceFactory"), "_binding");
            var file = Path.Combine(Path.GetDirectoryName(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile), "ConfigService.config");

            Assert.NotNull(((CustomBinding)binding()).Elements.Find<CompactMessageEncodingBindingElement>());
            File.WriteAllText(file, "<configuration><system.serviceModel><bindings><basicHttpBinding><binding name=\"plain\" sendTimeout=\"00:00:07\" /></basicHttpBinding></bindings>"
                + "<client><endpoint address=\"" + url + "\" binding=\"basicHttpBinding\" bindingConfiguration=\"plain\" contract=\"Configurator\" name=\"configurator\" /></client></system.serviceModel></configuration>");
            try
            {
                var configured = binding();

                Assert.IsType<BasicHttpBinding>(configured);
                Assert.Equal(TimeSpan.FromSeconds(7), configured.SendTimeout);
            }
            finally
            {
                File.Delete(file);
            }
        }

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
            var summary = new ConfigurationSummary("done", result, input, new[] { new CommitParameter("ConfigurationCode", "TOP-1200"), new CommitParameter("Weight", (decimal?)12.5m) },
                new[] { new SummaryDetail(1, "W", "Width", "1200") }, null, null, null, new[] { "http://127.0.0.1:8781/H1/1.png" });

            var com = ComMap(summary);

            Assert.Equal(comResult, com.Result);
            Assert.Equal(new object[] { "H1", "1", "done", "TOP-1200", "", "" }, new object[] { com.HeaderId, com.DetailId, com.Message, com.ConfigurationCode, com.CommitDate, com.TemplateCode });
            Assert.Equal(Com.ConfigurationDataType.Number, com.Parameters.GetValue("Weight").Type);
            Assert.Equal(new object[] { Com.DetailType.Summary, "Width", "1200" }, new object[] { com.SummaryDetails.GetValues()[0].DetailType, com.SummaryDetails.GetValues()[0].Description, com.SummaryDetails.GetValues()[0].Value });
            Assert.Equal("TOP", com.InputParameters.PartNumber);
            Assert.Equal(Com.ConfigurationDataType.Number, com.InputParameters.RapidOptions.GetValues()[0].Type);
            Assert.Equal(new[] { "http://127.0.0.1:8781/H1/1.png" }, com.Content.GetValues());
        }

        [Fact]
        public void ComHostServicesRefuseEveryCallBeforeInitialize()
        {
            var error = Assert.Throws<ApplicationException>(() => new Com.HostServices().Load("H1", "1"));

            Assert.Equal("Host services has not been initialized.", error.Message);
        }
    }
}
