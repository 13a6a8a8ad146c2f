// Stand-in for the Norvivex designer (module "norvivex"): NOT the real service.
// - WCF: TalmeBex.NorvivexSvc.IService on http://127.0.0.1:8795/Service.svc, answering the three
//   operations SolveRo calls: GetKonfigurationenPosition, CopyKonfigurationPosition (false for an
//   unknown position) and GetModellDokumente (the model's documents of a type, e.g. DXF_L / DXF_R).
// - Pages and files on http://127.0.0.1:8785 (the NorvivexUrl setting): a GET of the designer page
//   "/" with modelle, token and transkey saves the position's configuration (a Modellkonfiguration as
//   XML in benutzerstore.konfiguration) made from the first model of modelle (model id, direction,
//   thickness), with its two pictures and its document; /mongo/servicedb.svc/GetImage/{guid} answers
//   the stored files.
// State in memory: models, documents and positions seeded from data/norvivex/norvivex.xml, changed by
// the page and by copies.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using System.Xml.Linq;
using TalmeBex;
using TalmeBex.NorvivexSvc;

namespace StandInServers
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class NorvivexStandIn : IService
    {
        const string ServiceUrl = "http://127.0.0.1:8795/Service.svc";
        const string ImagePath = "mongo/servicedb.svc/GetImage/";
        static readonly string Folder = Path.Combine(Program.DataFolder, "norvivex");

        readonly XElement data = XElement.Load(Path.Combine(Folder, "norvivex.xml"));
        readonly FileServer files = new FileServer(8785);
        // the designer's file store: guid -> content and content type
        readonly ConcurrentDictionary<string, Tuple<byte[], string>> images = new ConcurrentDictionary<string, Tuple<byte[], string>>();
        // token, transkey and position id -> the stored position
        readonly ConcurrentDictionary<string, benutzerstore> positions = new ConcurrentDictionary<string, benutzerstore>();
        readonly List<dokumente> documents = new List<dokumente>();

        NorvivexStandIn()
        {
            foreach (var modell in data.Elements("modell"))
                foreach (var dokument in modell.Elements("dokument"))
                    documents.Add(new dokumente
                    {
                        id = documents.Count + 1,
                        modellid = (long)modell.Attribute("id"),
                        modellbezeichnung = (string)modell.Attribute("bezeichnung"),
                        typ = (string)dokument.Attribute("typ"),
                        dateiname = (string)dokument.Attribute("datei"),
                        guid = Store(File.ReadAllBytes(Path.Combine(Folder, (string)dokument.Attribute("datei"))), "application/octet-stream"),
                    });
            foreach (var position in data.Elements("position"))
                Save((string)position.Attribute("token"), (string)position.Attribute("transkey"), (string)position.Attribute("positions_id"),
                    Modell((long)position.Attribute("modell")), (Din)Enum.Parse(typeof(Din), (string)position.Attribute("din")), (int)position.Attribute("staerke"));
            files.Map("/", DesignerPage);
            files.Map(ImagePath, GetImage);
        }

        public static Action Start()
        {
            var service = new NorvivexStandIn();
            var host = new ServiceHost(service, new Uri(ServiceUrl));
            host.AddServiceEndpoint(typeof(IService), new BasicHttpBinding(), "");
            host.Open();
            return () =>
            {
                var channel = new ChannelFactory<IService>(new BasicHttpBinding(), ServiceUrl).CreateChannel();
                var document = channel.GetModellDokumente("", (int)service.documents[0].modellid, "DXF")[0];
                new WebClient().DownloadData(service.files.Url(ImagePath + document.guid));
            };
        }

        XElement Modell(long id) => data.Elements("modell").FirstOrDefault(m => (long)m.Attribute("id") == id);

        static string Key(string token, string transkey, string position) => token + "|" + transkey + "|" + position;

        string Store(byte[] content, string contentType)
        {
            var guid = Guid.NewGuid().ToString();
            images[guid] = Tuple.Create(content, contentType);
            return guid;
        }

        /// <summary>Makes and stores the position's configuration with its pictures and document.</summary>
        Modellkonfiguration Save(string token, string transkey, string position, XElement modell, Din din, int staerke)
        {
            var bezeichnung = (string)modell.Attribute("bezeichnung");
            var information = new Information { token = token, position_id = position, datum = DateTime.Now };
            var konfiguration = new Modellkonfiguration
            {
                modell = new Modell { id = (int)modell.Attribute("id"), bezeichnung = bezeichnung },
                din_richtung = din,
                staerke_fuellung = staerke,
                preis = (double)modell.Attribute("preis"),
                // with a decimal point, as the designer service sends them
                ug = ((double)modell.Attribute("ug")).ToString(CultureInfo.InvariantCulture),
                up = ((double)modell.Attribute("up")).ToString(CultureInfo.InvariantCulture),
                positionstext = $"Füllung {bezeichnung}, DIN {din}, {staerke} mm",
                informationen = information,
            };
            information.picture_guid = Store(Picture(konfiguration, false), "image/png");
            information.picture_url = files.Url(ImagePath + information.picture_guid);
            information.picture_inside_guid = Store(Picture(konfiguration, true), "image/png");
            information.picture_inside_url = files.Url(ImagePath + information.picture_inside_guid);
            information.document_guid = Store(Document(konfiguration), "application/pdf");
            information.document_url = files.Url(ImagePath + information.document_guid);
            using (var stream = new MemoryStream())
            {
                new DataContractSerializer(typeof(Modellkonfiguration)).WriteObject(stream, konfiguration);
                positions[Key(token, transkey, position)] = new benutzerstore
                {
                    token = token,
                    session_token = transkey,
                    positions_id = position,
                    bezeichnung = bezeichnung,
                    datum = information.datum,
                    konfiguration = Encoding.UTF8.GetString(stream.ToArray()),
                    picture_guid = information.picture_guid,
                    picture_url = information.picture_url,
                    picture_inside_guid = information.picture_inside_guid,
                    picture_inside_url = information.picture_inside_url,
                };
            }
            return konfiguration;
        }

        /// <summary>The door leaf seen from outside, or from inside (mirrored): the handle opposite the hinges of the direction.</summary>
        static byte[] Picture(Modellkonfiguration konfiguration, bool inside)
        {
            using (var bitmap = new Bitmap(200, 400))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var stream = new MemoryStream())
            {
                graphics.Clear(Color.White);
                graphics.DrawRectangle(Pens.Black, 10, 10, 179, 379);
                var handleRight = (konfiguration.din_richtung == Din.L) != inside;
                graphics.FillRectangle(Brushes.DimGray, handleRight ? 160 : 25, 190, 15, 40);
                graphics.DrawString(konfiguration.modell.bezeichnung + (inside ? " innen" : " außen"), SystemFonts.DefaultFont, Brushes.Black, 15, 15);
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        /// <summary>A one-page PDF with the position text, price and values.</summary>
        static byte[] Document(Modellkonfiguration konfiguration)
        {
            var lines = new[] { konfiguration.positionstext, $"Preis {konfiguration.preis:0.00}", $"Ug {konfiguration.ug}  Up {konfiguration.up}" };
            var text = string.Join("\n", lines.Select((line, i) => $"BT /F1 12 Tf 50 {780 - 20 * i} Td ({line}) Tj ET"));
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                $"<< /Length {text.Length} >>\nstream\n{text}\nendstream",
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            foreach (var item in objects)
            {
                offsets.Add(pdf.Length);
                pdf.Append($"{offsets.Count} 0 obj\n{item}\nendobj\n");
            }
            var xref = pdf.Length;
            pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
            foreach (var offset in offsets)
                pdf.Append($"{offset:D10} 00000 n \n");
            pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return Encoding.GetEncoding("iso-8859-1").GetBytes(pdf.ToString());
        }

        /// <summary>The designer page: saves the position's configuration made from the first model of modelle.</summary>
        void DesignerPage(HttpListenerContext context)
        {
            var query = context.Request.QueryString;
            if (context.Request.Url.AbsolutePath != "/" || query["modelle"] == null)
            {
                FileServer.Reply(context, 404, "not found: " + context.Request.Url.AbsolutePath, "text/plain");
                return;
            }
            var model = NorvivexConvert.FromJSon<NorvivexModel[]>(query["modelle"]).First();
            var modell = Modell(model.modellid);
            if (modell == null)
            {
                FileServer.Reply(context, 404, $"<html><body>Modell {model.modellid} nicht gefunden</body></html>");
                return;
            }
            var staerke = (int)modell.Attribute("staerke");
            if (model.maxstaerke > 0)
                staerke = Math.Max(model.minstaerke, Math.Min(model.maxstaerke, staerke));
            var konfiguration = Save(query["token"], query["transkey"], model.pos, modell, model.din == "R" ? Din.R : Din.L, staerke);
            FileServer.Reply(context, 200, "<html><head><title>Norvivex Designer</title></head><body>"
                + $"<h1>{konfiguration.modell.bezeichnung}</h1><p>{konfiguration.positionstext}</p>"
                + $"<p>Vorgang {query["transkey"]}, Position {model.pos}, Modus {query["mode"]}: gespeichert</p>"
                + "<button onclick=\"window.close()\">Fertig</button></body></html>");
        }

        void GetImage(HttpListenerContext context)
        {
            if (!images.TryGetValue(context.Request.Url.AbsolutePath.Substring(ImagePath.Length + 1), out var image))
            {
                FileServer.Reply(context, 404, "not found: " + context.Request.Url.AbsolutePath, "text/plain");
                return;
            }
            context.Response.ContentType = image.Item2;
            context.Response.OutputStream.Write(image.Item1, 0, image.Item1.Length);
            context.Response.Close();
        }

        public benutzerstore GetKonfigurationenPosition(string transkey, string token, string position)
        {
            positions.TryGetValue(Key(token, transkey, position), out var store);
            return store;
        }

        public bool CopyKonfigurationPosition(string token, string transkey, string positions_id, string new_transkey, string new_position_id)
        {
            if (!positions.TryGetValue(Key(token, transkey, positions_id), out var store))
                return false;
            var konfiguration = NorvivexConvert.FromXml<Modellkonfiguration>(store.konfiguration);
            Save(token, new_transkey, new_position_id, Modell(konfiguration.modell.id), konfiguration.din_richtung, konfiguration.staerke_fuellung);
            return true;
        }

        public dokumente[] GetModellDokumente(string token, int modellid, string type) =>
            documents.Where(d => d.modellid == modellid && d.typ.StartsWith(type)).ToArray();

        static Exception Unused() => new NotSupportedException("not called by the programs");

        // the contract's other operations, which no program calls
        public tuerkatalogitem[] GetTuerenKatalog(int programmid, string token) => throw Unused();
        public tuerkatalogitem[] GetTuerenKatalogWeb(int programmid, string token) => throw Unused();
        public model[] GetTueren(string token) => throw Unused();
        public model GetTuer(int id, string token) => throw Unused();
        public farbe[] GetFarben(int farbgrid, string token) => throw Unused();
        public farbe[] GetFarbenWeb(int farbgrid, string token) => throw Unused();
        public dekor[] GetDekore(int dekorgrid, string token) => throw Unused();
        public dekor[] GetDekoreWeb(int dekorgrid, string token) => throw Unused();
        public designstruktur[] GetDesignstrukturen(int designstrukturgrid, string token) => throw Unused();
        public ornamentrahmen[] GetOrnamentrahmen(int modelid, string token) => throw Unused();
        public glas[] GetOrnamentglaeser(int glasgrpid, string token) => throw Unused();
        public glas[] GetOrnamentglaeserWeb(int glasgrpid, string token) => throw Unused();
        public glas[] GetSchmuckglaeser(int modellid, string token) => throw Unused();
        public variante[] GetVarianten(int modellid, string token) => throw Unused();
        public tuerprogramm[] GetTuerProgramme(string token) => throw Unused();
        public modelltyp[] GetModelltypen(string token, int modellid) => throw Unused();
        public dekor GetDekor(int id, string token) => throw Unused();
        public farbe GetFarbe(int id, string token) => throw Unused();
        public kunden_farben_folien[] GetKundenFarbenFolien(string token) => throw Unused();
        public ornamentrahmen GetRahmen(int id, string token) => throw Unused();
        public Standardkonfiguration GetStandardkonstruktion(int modellid, string token) => throw Unused();
        public bool DeleteFileFromMongoDB(string token, string FileID) => throw Unused();
        public string SaveFileToMongoDB(string token, string Filename) => throw Unused();
        public bool SaveFileDataToSQL(string token, string FileName, string FileSize, string Guid, string Desc) => throw Unused();
        public kundenbild[] GetUserImages(string token) => throw Unused();
        public bool DeleteUserImage(string token, int BID) => throw Unused();
        public technischeglaeser[] GetTechnischeGlaeser(int tglasgrpid, int modellid, string token) => throw Unused();
        public mehrpreisitem[] GetMehrpreise(int modellid, int modellgruppe, int preisliste, int typ, int material, string token, double fakor, double rabatt) => throw Unused();
        public variante[] GetSockelbleche(int modellid, string token) => throw Unused();
        public sprosse[] GetSprossen(int modellid, string token) => throw Unused();
        public Modellkonfiguration NewKonfiguration(string token) => throw Unused();
        public benutzerstore[] GetKonfigurationen(string transkey, string token) => throw Unused();
        public bool CopyHaendlerKonfigurationsPosition(string token, string transkey, string positions_id, string new_transkey, string new_position_id, string kdtoken) => throw Unused();
        public bool DeleteKonfigurationen(string transkey, string token) => throw Unused();
        public bool SaveKonfigurationen(benutzerstore store, string token) => throw Unused();
        public paneel[] GetPaneele(int modellid, string token) => throw Unused();
        public sonderglas[] GetSonderglaeser(int modellid, string token) => throw Unused();
        public glasaufbau[] GetGlasaufbau(int modellid, string token) => throw Unused();
        public string Login(string email, string password) => throw Unused();
        public tuerkatalogitem[] SearchTueren(string token, string query) => throw Unused();
        public bool SaveFileToServer(string token, string GuidKey, byte[] ImageData) => throw Unused();
        public bool SendMail(string token, string MailRec) => throw Unused();
        public kundenelemente[] GetKundenelemente(string token, string type) => throw Unused();
        public bool SaveKundenelement(string token, kundenelemente element) => throw Unused();
        public bool DeleteKundenelement(string token, kundenelemente element) => throw Unused();
        public kundenelemente[] GetPulver(string token, string as400id) => throw Unused();
        public kundenelemente[] GetFolien(string token, string as400id) => throw Unused();
        public bool SetSessionLog(string usertoken, string username, string utxt) => throw Unused();
        public string SessionStatus(string token, string session_token) => throw Unused();
        public bool WriteErrorLog(string usertoken, string session_token, string url, string stacktrace, string function_name) => throw Unused();
        public userrestrictions GetUserRestrictions(string usertoken) => throw Unused();
        public zubehoer[] GetZubehoer(string token, int modellid) => throw Unused();
        public zubehoer[] GetZubehoerWeb(string token, int modellid) => throw Unused();
        public tuerkatalogitem[] GetMatchedSeitenteile(string token, int modellid) => throw Unused();
        public aufsatzvariante[] GetAufsatzVarianten(string token, int modellid) => throw Unused();
        public kundenpreis[] GetKundenpreise(string token) => throw Unused();
        public Preisobjekt NewPreisobjeckt(string token) => throw Unused();
        public Profilobjekt NewProfilobjeckt(string token) => throw Unused();
        public kundenpreis[] GetKundenpreiseByType(string token, string type) => throw Unused();
        public bool SendAnfrage(string token, string to, string cc, string text) => throw Unused();
        public haendler GetHaendler(string token) => throw Unused();
        public Konditionenobjekt GetEmptyKonditionen(string token) => throw Unused();
        public bool HasAktionsModelle(string token) => throw Unused();
        public tuerkatalogitem[] GetAktionsModelle(string token) => throw Unused();
        public profilhersteller[] GetProfilhersteller(string token) => throw Unused();
        public kunden_katalog[] GetKundenKataloge(string token) => throw Unused();
        public tuerkatalogitem[] GetKundenKatalogTueren(string token, int katalog_id) => throw Unused();
    }
}
