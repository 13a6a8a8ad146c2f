using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using LORVATRA.BelmeLix.Configurator.Integration.Impl.V3;
using LORVATRA.BelmeLix.Configurator.Integration.WCF;
using LORVATRA.BelmeLix.Configurator.Integration.Win;
using Xunit;
using static BackEnd.Tests.LorvatraV1Tests;
using Contract = Dorveren.Configurator.ServiceContract.V3;

namespace BackEnd.Tests
{
    /// <summary>
    /// LORVATRA's Win.HostServices against the stand-in configurator, V2 and V3 contracts (module
    /// "configurator"); V3 goes over HTTP by ConfigService.config beside the test assembly.
    /// </summary>
    public class LorvatraV23Tests : IClassFixture<LorvatraV1Tests.Server>
    {
        const string V2Url = "http://127.0.0.1:8792/v2/ProductConfigurator.svc";
        const string V3Url = "http://127.0.0.1:8793/v3/ProductConfigurator.svc";

        static void ConfigureLoadCopyDeleteAndReadThroughATemplate(HostServices host, string headerId)
        {
            AssertConfigured(host.RunBackground(Input(headerId)));
            AssertConfigured(host.Load(headerId, "1"));
            AssertConfigured(host.Copy(headerId, "1", headerId, "2", false, true));
            host.Delete(headerId, "1");
            Assert.False(host.Exists(headerId, "1"));

            // The attribute order here fixes the indexes read below: 0 is DimWidth and 1 is
            // OperationMode, whose expected value Manual is the default set here.
            host.SetIntegrationTemplate("Elements", "Element sizes", new List<IntegrationTemplateAttribute>
            {
                new IntegrationTemplateAttribute { Name = "DimWidth", DataType = DataType.Number },
                new IntegrationTemplateAttribute { Name = "OperationMode", DataType = DataType.String, DefaultValue = "Manual" },
            });
            var outputs = host.LoadIntegrationOutputData(headerId, "2", "Elements");

            // Two outputs are expected in component order, and the second one's width must be 800.
            Assert.Equal(new[] { "CompElement1", "CompElement2" }, outputs.Select(o => o.IntegrationOutputId));
            Assert.Equal(800, outputs[1].Attributes[0].Value.ValueAsInt);
            Assert.Equal("Manual", outputs[1].Attributes[1].Value.ValueAsString);
        }

        [Fact]
        public void V2ConfiguresLoadsCopiesDeletesAndReadsThroughATemplate() =>
            ConfigureLoadCopyDeleteAndReadThroughATemplate(new HostServices("Alnotro", "Alnotro", V2Url), "V2");

        [Fact]
        public void V3WithAnApiKeyConfiguresLoadsCopiesDeletesAndReadsThroughATemplate() =>
            ConfigureLoadCopyDeleteAndReadThroughATemplate(new HostServices("Alnotro", "Alnotro", V3Url, "stand-in key"), "V3");

        [Fact]
        public void V3WithoutAKeyIsRefused()
        {
            // HostServices refuses a V3 URL without a key at construction, before any call is
            // sent.
            Assert.Throws<ArgumentException>(() => new HostServices("Alnotro", "Alnotro", V3Url));

            // Builds a client by hand, with Deflate compact encoding wrapped around binary
            // encoding over plain HTTP and no credentials, so the refusal checked next is the
            // service's own fault message.
            var encoding = new CompactMessageEncodingBindingElement(CompressionMethod.Deflate);
            encoding.SetInnerBindingElement(new BinaryMessageEncodingBindingElement());
            var client = new ClientBaseProductConfigurator(new CustomBinding(encoding, new HttpTransportBindingElement()), new EndpointAddress(V3Url), null, null);
            var fault = Assert.ThrowsAny<FaultException>(() => client.Exists(new Contract.Application { Instance = "Alnotro", Name = "Alnotro" }, "V3", "2"));
            Assert.Contains("neither an ApiKey nor a Thumbprint", fault.Message);
            // Abort releases the client without a closing handshake.
            client.Abort();
        }
    }
}
