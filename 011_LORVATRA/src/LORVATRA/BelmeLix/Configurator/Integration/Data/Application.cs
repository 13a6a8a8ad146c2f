/*
 * Holds the connection settings for one configurator instance and application: instance name,
 * application name, service URL and, optionally, an API key and certificate. The three-argument
 * constructor leaves ApiKey and Certificate null.
 */
namespace LORVATRA.BelmeLix.Configurator.Integration.Data
{
    public class Application
    {
        public string Instance { get; private set; }
        public string Name { get; private set; }
        public string ServiceUrl { get; private set; }
        public string ApiKey { get; private set; }
        public CertificateInfo Certificate { get; private set; }

        public Application(string instanceName, string name, string serviceurl)
        {
            Instance = instanceName;
            Name = name;
            ServiceUrl = serviceurl;
        }

        public Application(string instanceName, string name, string serviceurl, string apiKey, CertificateInfo certificate)
        {
            Instance = instanceName;
            Name = name;
            ServiceUrl = serviceurl;
            ApiKey = apiKey;
            Certificate = certificate;
        }
    }
}
