// Stand-in for the Dormenia configurator's SOAP web service (PsQuavitec, an asmx service) and its
// file server: NOT the real service. Module "dormenia": SOAP on 127.0.0.1:8796, files on 8786.
// Positions (transkey + position id) and their configuration JSON are seeded from
// data/dormenia/positions.json; CopyPos and DeletePos change them. The pictures and order
// documents a configuration names are put on the file server and named there by their URL.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.ServiceModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using VelviZo.DormeniaSvc;

namespace StandInServers
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class DormeniaStandIn : PsQuavitecSoap
    {
        public const string SoapAddress = "http://127.0.0.1:8796/PsQuavitec.asmx";
        public const int FilePort = 8786;

        readonly ConcurrentDictionary<string, JObject> positions = new ConcurrentDictionary<string, JObject>();

        static string Key(string transKey, string posId) => transKey + " " + posId;

        public static Action Start()
        {
            var folder = Path.Combine(Program.DataFolder, "dormenia");
            var files = new FileServer(FilePort);
            var service = new DormeniaStandIn();
            string served = null;
            foreach (JObject position in JArray.Parse(File.ReadAllText(Path.Combine(folder, "positions.json"))))
            {
                var configuration = (JObject)position["configuration"];
                foreach (var name in new[] { "Picture_outside", "Picture_inside", "Order" })
                {
                    var file = (string)configuration[name];
                    if (file != null)
                        configuration[name] = served = files.Put("dormenia/" + file, File.ReadAllBytes(Path.Combine(folder, file)), ContentType(file));
                }
                service.positions[Key((string)position["transkey"], (string)position["posid"])] = configuration;
            }

            var host = new ServiceHost(service);
            host.AddServiceEndpoint(typeof(PsQuavitecSoap), new BasicHttpBinding(), SoapAddress);
            host.Open();
            return () =>
            {
                var factory = new ChannelFactory<PsQuavitecSoap>(new BasicHttpBinding(), SoapAddress);
                factory.CreateChannel().GetConfiguration("", "");
                factory.Close();
                using (var client = new WebClient())
                    client.DownloadData(served);
            };
        }

        static string ContentType(string file)
        {
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".png": return "image/png";
                case ".jpg": return "image/jpeg";
                case ".pdf": return "application/pdf";
                default: return "application/octet-stream";
            }
        }

        public string GetConfiguration(string transKey, string posId)
        {
            return positions.TryGetValue(Key(transKey, posId), out var configuration) ? configuration.ToString(Formatting.None) : "";
        }

        public string CopyPos(string srcTransKey, string srcPosId, string desTransKey, string desPosId)
        {
            if (!positions.TryGetValue(Key(srcTransKey, srcPosId), out var configuration))
                return $"Position {srcPosId} of {srcTransKey} not found";
            var copy = (JObject)configuration.DeepClone();
            copy["PosID"] = desPosId;
            positions[Key(desTransKey, desPosId)] = copy;
            return "done";
        }

        public string DeletePos(string transKey, string posId)
        {
            return positions.TryRemove(Key(transKey, posId), out _) ? "done" : $"Position {posId} of {transKey} not found";
        }
    }
}
