// Stand-in for the Torvavik AOP service (WCF contract DalnoNixLib.TorvavikSvc.IAOPService, port
// 8794) and for its web side (port 8784): the configurator page at TorvavikUrl, the pictures, offer
// documents and sketches of the configurations. NOT the real service. Orders and models are seeded
// from data/torvavik/torvavik.xml and kept in memory; the page and the calls change them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Xml.Linq;
using DalnoNixLib.TorvavikSvc;
using TalmeBex;

namespace StandInServers
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class TorvavikStandIn : IAOPService
    {
        class Position
        {
            public ModellKonfiguration Konfiguration;
            public ArrayOfString Skizzen = new ArrayOfString();
        }

        class Session
        {
            public string Transkey;
            public string State;
            public int SkizzenAbfragen;
        }

        readonly string token;
        readonly XElement[] modelle;
        readonly FileServer files;
        readonly Dictionary<string, List<Position>> orders = new Dictionary<string, List<Position>>();
        readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();

        public static Action Start()
        {
            var folder = Path.Combine(Program.DataFolder, "torvavik");
            var service = new TorvavikStandIn(XElement.Load(Path.Combine(folder, "torvavik.xml")), new FileServer(8784), folder);
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(typeof(IAOPService), new BasicHttpBinding(), "http://127.0.0.1:8794/AOPService");
            host.Open();
            return () =>
            {
                var factory = new ChannelFactory<IAOPService>(new BasicHttpBinding(), "http://127.0.0.1:8794/AOPService");
                factory.CreateChannel().GetKonfigurationen(service.token, "");
                factory.Close();
                new WebClient().DownloadString(service.files.Url("aopweb"));
            };
        }

        TorvavikStandIn(XElement data, FileServer files, string folder)
        {
            this.files = files;
            token = (string)data.Attribute("token");
            modelle = data.Elements("modell").ToArray();
            foreach (var name in Directory.GetFiles(folder).Select(Path.GetFileName).Where(n => n != "torvavik.xml"))
                files.Put("files/" + name, File.ReadAllBytes(Path.Combine(folder, name)), name.EndsWith(".png") ? "image/png" : "application/pdf");
            foreach (var order in data.Elements("order"))
                orders[(string)order.Attribute("transkey")] = NorvivexConvert.FromJSon<NorvivexModel[]>((string)order.Attribute("modelle")).Select(MakePosition).ToList();
            files.Map("aopweb", Page);
        }

        /// <summary>A configured position from what the page gets for one door (modelle).</summary>
        Position MakePosition(NorvivexModel door)
        {
            var modell = modelle.FirstOrDefault(m => (int)m.Attribute("id") == door.modellid) ?? modelle[0];
            int breite = Math.Abs(door.bxb - door.bxa), hoehe = Math.Abs(door.byb - door.bya);
            var position = new Position
            {
                Konfiguration = new ModellKonfiguration
                {
                    id = (string)modell.Attribute("id"),
                    dinrichtung = door.din,
                    modellname = (string)modell.Attribute("name"),
                    posbeschreibung = $"{door.tuertyp} {door.material} {breite} x {hoehe} mm, DIN {door.din}",
                    fuellungsstaerke = Math.Min(Math.Max((double)modell.Attribute("staerke"), door.minstaerke), door.maxstaerke),
                    uwertfuellung = (double)modell.Attribute("uwert"),
                    nettopreis = Math.Round((double)modell.Attribute("grundpreis") + (double)modell.Attribute("preisjeqm") * breite * hoehe / 1e6, 2),
                    informationen = new Informationen
                    {
                        picture_url = files.Url("files/" + (string)modell.Attribute("picture")),
                        picture_inside_url = files.Url("files/" + (string)modell.Attribute("picture_inside")),
                        document_url = files.Url("files/" + (string)modell.Attribute("document")),
                    },
                },
            };
            position.Skizzen.AddRange(((string)modell.Attribute("skizzen")).Split(' ').Select(s => files.Url("files/" + s)));
            return position;
        }

        /// <summary>
        /// The configurator page, as the user's browser gets it. A GET with transkey and
        /// session_token starts that session; with modelle the page completes it with the
        /// configuration made from them (the order's position), with abbrechen it is canceled.
        /// </summary>
        void Page(HttpListenerContext context)
        {
            var query = context.Request.QueryString;
            string sessionToken = query["session_token"], transkey = query["transkey"], modelleJson = query["modelle"];
            if (string.IsNullOrEmpty(sessionToken) || string.IsNullOrEmpty(transkey))
            {
                FileServer.Reply(context, 200, "<html><body>Torvavik Konfigurator: transkey und session_token fehlen.</body></html>");
                return;
            }
            string state;
            lock (sessions)
            {
                if (!sessions.TryGetValue(sessionToken, out var session))
                    sessions[sessionToken] = session = new Session { Transkey = transkey, State = "running" };
                if (query["abbrechen"] != null)
                    session.State = "canceled";
                else if (!string.IsNullOrEmpty(modelleJson))
                {
                    orders[transkey] = NorvivexConvert.FromJSon<NorvivexModel[]>(modelleJson).Select(MakePosition).ToList();
                    session.State = "completed";
                }
                state = session.State;
            }
            FileServer.Reply(context, 200, "<html><body><h1>Torvavik Konfigurator</h1><p>Auftrag " + WebUtility.HtmlEncode(transkey) +
                ", Sitzung " + state + "</p><button onclick=\"window.external.CloseSession()\">Fertig</button></body></html>");
        }

        void CheckToken(string token)
        {
            if (token != this.token)
                throw new FaultException("Unbekannter Token");
        }

        public bool CopyKonfigurationPosition(string token, string transkey, string newTranskey)
        {
            CheckToken(token);
            lock (sessions)
            {
                if (transkey == null || newTranskey == null || !orders.TryGetValue(transkey, out var positions))
                    return false;
                orders[newTranskey] = positions.ToList();
                return true;
            }
        }

        public string SessionStatus(string token, string sessionToken)
        {
            CheckToken(token);
            lock (sessions)
                return sessionToken != null && sessions.TryGetValue(sessionToken, out var session) ? session.State : null;
        }

        public Konfiguration[] GetKonfigurationen(string token, string transkey)
        {
            CheckToken(token);
            lock (sessions)
                return transkey != null && orders.TryGetValue(transkey, out var positions)
                    ? positions.Select(p => new Konfiguration { konfiguration = p.Konfiguration }).ToArray()
                    : new Konfiguration[0];
        }

        /// <summary>The sketches of a completed session are made after it: running on the first query, then completed.</summary>
        public string SkizzenStatus(string token, string sessionToken, int position)
        {
            CheckToken(token);
            lock (sessions)
            {
                if (sessionToken == null || !sessions.TryGetValue(sessionToken, out var session) || session.State != "completed")
                    return null;
                return session.SkizzenAbfragen++ == 0 ? "running" : "completed";
            }
        }

        public ArrayOfString GetSkizzenDownloadUrls(string token, string transkey, int position)
        {
            CheckToken(token);
            lock (sessions)
                return transkey != null && orders.TryGetValue(transkey, out var positions) && position >= 1 && position <= positions.Count
                    ? positions[position - 1].Skizzen
                    : new ArrayOfString();
        }
    }
}
