// State of the stand-in configurator (NOT the real configurator engine), shared by the contract
// versions it serves (V1, V2 and V3 map their contracts onto the same classes): configurations per
// application (instance and name) and header/detail, in-progress inputs, interactive sessions,
// queued requests, generated content, templates and predefined component attributes.
// Configurations are built from the input parameters with the product model in
// data/configurator/products.xml; the calls change this state.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace StandInServers
{
    /// <summary>A named value; Type is the DataType member name, Value null means null; Option the rapid option a component attribute was read from.</summary>
    public class ConfigValue
    {
        [XmlAttribute] public string Name, Type = "String", Value, Option;
    }

    /// <summary>A manufacturing or integration template, or a predefined component attribute (Persist; its one attribute gives the type), of an application; attribute values are defaults.</summary>
    public class ConfigTemplate
    {
        public string Kind, Instance, Application, Name, Description;
        public bool Persist;
        public List<ConfigValue> Attributes = new List<ConfigValue>();
    }

    public class ConfigComponent
    {
        [XmlAttribute] public string Name;
        [XmlElement("Attribute")] public List<ConfigValue> Attributes = new List<ConfigValue>();
    }

    /// <summary>A summary or pricing line of a configuration (Type "Summary" or "Pricing").</summary>
    public class ConfigDetail
    {
        [XmlAttribute] public string Type, Code, Description, Value;
    }

    /// <summary>The input parameters of a configuration; rapid option values are expressions ("=800" for numbers).</summary>
    public class ConfigInput
    {
        [XmlAttribute] public string Instance, Application, PartNamespace, PartNumber, Profile, Mode, VariantKey, HeaderId, DetailId, SourceHeaderId, SourceDetailId;
        [XmlElement("IntegrationParameter")] public List<ConfigValue> IntegrationParameters = new List<ConfigValue>();
        [XmlElement("RapidOption")] public List<ConfigValue> RapidOptions = new List<ConfigValue>();

        public string Option(string name)
        {
            var value = RapidOptions.FirstOrDefault(o => string.Equals(o.Name, name, StringComparison.OrdinalIgnoreCase))?.Value;
            return value != null && value.StartsWith("=") ? value.Substring(1) : value;
        }

        public ConfigInput For(string headerId, string detailId)
        {
            var copy = ConfiguratorState.FromXml<ConfigInput>(ConfiguratorState.ToXml(this));
            copy.SourceHeaderId = HeaderId;
            copy.SourceDetailId = DetailId;
            copy.HeaderId = headerId;
            copy.DetailId = detailId;
            return copy;
        }
    }

    /// <summary>A configuration: the summary (result, message, commit parameters, details), its components and content.</summary>
    [XmlRoot("Configuration")]
    public class Configured
    {
        [XmlAttribute] public long Id;
        [XmlAttribute] public string Result, Message;
        public ConfigInput Input;
        [XmlElement("CommitParameter")] public List<ConfigValue> CommitParameters = new List<ConfigValue>();
        [XmlElement("Component")] public List<ConfigComponent> Components = new List<ConfigComponent>();
        [XmlElement("Detail")] public List<ConfigDetail> Details = new List<ConfigDetail>();
        [XmlElement("Content")] public List<string> Content = new List<string>();
    }

    public class ConfiguratorState
    {
        class Session
        {
            public ConfigInput Input;
            public string RedirectUrl;
            public Configured Committed;
        }

        class QueuedRequest
        {
            public ConfigInput Input;
            public string Status = "Pending";
        }

        static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
        readonly XElement model;
        readonly FileServer files;
        readonly Dictionary<string, Configured> configurations = new Dictionary<string, Configured>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Configured> completed = new Dictionary<string, Configured>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, ConfigInput> inProgress = new Dictionary<string, ConfigInput>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();
        readonly Dictionary<string, QueuedRequest> queue = new Dictionary<string, QueuedRequest>();
        readonly Dictionary<string, Tuple<string, byte[]>> content = new Dictionary<string, Tuple<string, byte[]>>();
        readonly List<ConfigTemplate> templates = new List<ConfigTemplate>();
        long lastId, lastOrder;

        public ConfiguratorState(XElement model, FileServer files)
        {
            this.model = model;
            this.files = files;
            files.Map("configurator/interactive/", Page);
        }

        public string FilesUrl => files.Url("configurator/");

        static string Key(string instance, string application, string headerId, string detailId) => string.Join("|", instance, application, headerId, detailId);

        static string Key(ConfigInput input) => Key(input.Instance, input.Application, input.HeaderId, input.DetailId);

        public static string ToXml<T>(T value)
        {
            var writer = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(writer, value);
            return writer.ToString();
        }

        public static T FromXml<T>(string xml) => (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));

        static Configured Failed(ConfigInput input, string message) => new Configured { Input = input, Result = "Error", Message = message };

        /// <summary>Builds the configuration the product model makes of the input (not stored).</summary>
        public Configured Build(ConfigInput input)
        {
            var part = model.Elements("part").FirstOrDefault(p => string.Equals((string)p.Attribute("number"), input.PartNumber, StringComparison.OrdinalIgnoreCase));
            if (part == null)
                return Failed(input, $"Unknown part number '{input.PartNumber}'.");
            var built = new Configured { Input = input, Result = "Success", Message = "" };
            var faults = new List<string>();
            var texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var elements = new List<string>();
            var price = (decimal)part.Attribute("base");
            built.Details.Add(new ConfigDetail { Type = "Pricing", Code = "Base", Description = (string)part.Attribute("name"), Value = price.ToString("0.00", Invariant) });
            foreach (var component in part.Elements("component"))
            {
                var per = (string)component.Attribute("per");
                var count = 1;
                if (per != null && (!int.TryParse(input.Option(per), NumberStyles.Integer, Invariant, out count) || count < 1))
                {
                    faults.Add($"option {per} must be a number of elements");
                    continue;
                }
                texts["count"] = count.ToString(Invariant);
                for (var n = 1; n <= count; n++)
                {
                    var item = new ConfigComponent { Name = (string)component.Attribute("name") + (per != null ? n.ToString(Invariant) : "") };
                    foreach (var attribute in component.Elements("attribute"))
                    {
                        var option = (string)attribute.Attribute("option") + (per != null && n > 1 ? n.ToString(Invariant) : "");
                        var value = input.Option(option);
                        var type = (string)attribute.Attribute("type") ?? "String";
                        if (string.IsNullOrEmpty(value))
                        {
                            value = null;
                            if ((bool?)attribute.Attribute("required") == true)
                                faults.Add($"option {option} is missing");
                        }
                        else if (type == "Number" && !decimal.TryParse(value, NumberStyles.Number, Invariant, out _))
                            faults.Add($"option {option} is not a number: {value}");
                        item.Attributes.Add(new ConfigValue { Name = (string)attribute.Attribute("name"), Type = type, Value = value, Option = option });
                        built.Details.Add(new ConfigDetail { Type = "Summary", Code = item.Name + "." + (string)attribute.Attribute("name"), Description = (string)attribute.Attribute("name"), Value = value });
                    }
                    built.Components.Add(item);
                    var values = item.Attributes.ToDictionary(a => a.Name, a => a.Value ?? "", StringComparer.OrdinalIgnoreCase);
                    if (per == null)
                    {
                        foreach (var value in values)
                            texts[value.Key] = value.Value;
                        continue;
                    }
                    var text = Fill((string)part.Element("element"), values);
                    elements.Add(text);
                    if (decimal.TryParse(values[(string)part.Attribute("width")], NumberStyles.Number, Invariant, out var width)
                        && decimal.TryParse(values[(string)part.Attribute("height")], NumberStyles.Number, Invariant, out var height))
                    {
                        var elementPrice = Math.Round((decimal)part.Attribute("element") + (decimal)part.Attribute("squareMetre") * width * height / 1000000m, 2);
                        price += elementPrice;
                        built.Details.Add(new ConfigDetail { Type = "Pricing", Code = item.Name, Description = text, Value = elementPrice.ToString("0.00", Invariant) });
                    }
                }
            }
            if (faults.Count > 0)
                return Failed(input, $"{input.PartNumber}: " + string.Join("; ", faults) + ".");
            foreach (var predefined in Templates("Predefined", input.Instance, input.Application).Where(t => t.Persist))
                foreach (var item in built.Components.Where(c => c.Attributes.All(a => a.Name != predefined.Name)))
                    item.Attributes.Add(new ConfigValue { Name = predefined.Name, Type = predefined.Attributes[0].Type });
            texts["elements"] = string.Join("; ", elements);
            var rate = input.IntegrationParameters.FirstOrDefault(p => string.Equals(p.Name, "ExchangeRate", StringComparison.OrdinalIgnoreCase))?.Value;
            price = Math.Round(price * (decimal.TryParse(rate, NumberStyles.Number, Invariant, out var exchangeRate) ? exchangeRate : 1m), 2);
            built.CommitParameters.Add(new ConfigValue { Name = "CfgDescription", Value = Fill((string)part.Element("description"), texts) });
            built.CommitParameters.Add(new ConfigValue { Name = "ConfiguredPrice", Type = "Number", Value = price.ToString("0.00", Invariant) });
            return built;
        }

        static string Fill(string template, IDictionary<string, string> values) =>
            Regex.Replace(template, @"\{(\w+)\}", m => values.TryGetValue(m.Groups[1].Value, out var value) ? value : m.Value);

        /// <summary>Builds the configuration and, when it succeeds, stores it under its header/detail.</summary>
        public Configured Commit(ConfigInput input) => Store(Build(input));

        Configured Store(Configured configured)
        {
            if (configured.Result != "Success")
                return configured;
            lock (this)
            {
                configured.Id = ++lastId;
                configured.Content = Drawing(configured).Select(file =>
                {
                    var url = files.Put($"configurator/content/{configured.Id}/{file.Item1}", file.Item2, "image/svg+xml");
                    content[url] = file;
                    return url;
                }).ToList();
                configurations[Key(configured.Input)] = configured;
                inProgress.Remove(Key(configured.Input));
            }
            return configured;
        }

        /// <summary>The files derived from a configuration: a front view drawn from its element dimensions.</summary>
        public List<Tuple<string, byte[]>> Drawing(Configured configured)
        {
            var svg = new StringBuilder();
            decimal x = 10;
            foreach (var element in configured.Components.Where(c => c.Attributes.Any(a => a.Name == "DimWidth")))
            {
                decimal Dimension(string name) => decimal.Parse(element.Attributes.First(a => a.Name == name).Value, Invariant) / 10;
                decimal width = Dimension("DimWidth"), height = Dimension("DimHeight");
                svg.Append(string.Format(Invariant, "<rect x=\"{0}\" y=\"10\" width=\"{1}\" height=\"{2}\" fill=\"none\" stroke=\"black\"/><text x=\"{3}\" y=\"{4}\" text-anchor=\"middle\">{5}</text>",
                    x, width, height, x + width / 2, 10 + height / 2, Escape(element.Name + " " + width * 10 + " x " + height * 10)));
                x += width + 10;
            }
            var document = $"<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"{x.ToString(Invariant)}\" height=\"400\">{svg}</svg>";
            return new List<Tuple<string, byte[]>> { Tuple.Create("drawing.svg", Encoding.UTF8.GetBytes(document)) };
        }

        static string Escape(string text) => System.Security.SecurityElement.Escape(text);

        public void BeginConfigure(ConfigInput input)
        {
            var configured = Commit(input);
            lock (this)
                completed[Key(input)] = configured;
        }

        /// <summary>The results of BeginConfigure for the asked header/details, each handed out once.</summary>
        public List<Configured> TakeCompleted(string instance, string application, IEnumerable<Tuple<string, string>> headerDetails)
        {
            var found = new List<Configured>();
            lock (this)
                foreach (var key in headerDetails.Select(hd => Key(instance, application, hd.Item1, hd.Item2)).Distinct())
                    if (completed.TryGetValue(key, out var configured))
                    {
                        found.Add(configured);
                        completed.Remove(key);
                    }
            return found;
        }

        public Configured Load(string instance, string application, string headerId, string detailId)
        {
            lock (this)
                return configurations.TryGetValue(Key(instance, application, headerId, detailId), out var configured) ? configured : null;
        }

        public List<Configured> LoadAll(string instance, string application, string headerId)
        {
            lock (this)
                return configurations.Values.Where(c => string.Equals(Key(c.Input.Instance, c.Input.Application, c.Input.HeaderId, ""), Key(instance, application, headerId, ""), StringComparison.OrdinalIgnoreCase))
                                            .OrderBy(c => c.Input.DetailId).ToList();
        }

        public Configured Copy(string instance, string application, string sourceHeaderId, string sourceDetailId, string targetHeaderId, string targetDetailId, bool deleteSource, bool overwriteTarget)
        {
            lock (this)
            {
                var source = Load(instance, application, sourceHeaderId, sourceDetailId);
                var target = new ConfigInput { Instance = instance, Application = application, HeaderId = targetHeaderId, DetailId = targetDetailId, SourceHeaderId = sourceHeaderId, SourceDetailId = sourceDetailId };
                if (source == null)
                    return Failed(target, $"No configuration {sourceHeaderId}/{sourceDetailId} to copy.");
                if (!overwriteTarget && Load(instance, application, targetHeaderId, targetDetailId) != null)
                    return Failed(source.Input.For(targetHeaderId, targetDetailId), $"Configuration {targetHeaderId}/{targetDetailId} exists and is not overwritten.");
                var copy = FromXml<Configured>(ToXml(source));
                copy.Input = source.Input.For(targetHeaderId, targetDetailId);
                if (deleteSource)
                    Delete(instance, application, sourceHeaderId, sourceDetailId);
                return Store(copy);
            }
        }

        public List<Configured> CopyAll(string instance, string application, string sourceHeaderId, string targetHeaderId, bool deleteSource, bool overwriteTarget)
        {
            lock (this)
                return LoadAll(instance, application, sourceHeaderId)
                    .Select(c => Copy(instance, application, sourceHeaderId, c.Input.DetailId, targetHeaderId, c.Input.DetailId, deleteSource, overwriteTarget)).ToList();
        }

        public void Delete(string instance, string application, string headerId, string detailId)
        {
            lock (this)
                configurations.Remove(Key(instance, application, headerId, detailId));
        }

        public void DeleteAll(string instance, string application, string headerId)
        {
            lock (this)
                foreach (var configured in LoadAll(instance, application, headerId))
                    configurations.Remove(Key(configured.Input));
        }

        /// <summary>The stored configuration as XML, or null when there is none.</summary>
        public string Export(string instance, string application, string headerId, string detailId)
        {
            var configured = Load(instance, application, headerId, detailId);
            return configured == null ? null : ToXml(configured);
        }

        public Configured Import(string instance, string application, string xml, string headerId, string detailId)
        {
            Configured imported;
            try
            {
                imported = FromXml<Configured>(xml);
            }
            catch (InvalidOperationException ex)
            {
                return Failed(new ConfigInput { Instance = instance, Application = application, HeaderId = headerId, DetailId = detailId }, "The configuration XML cannot be read: " + (ex.InnerException ?? ex).Message);
            }
            imported.Input = imported.Input.For(headerId, detailId);
            imported.Input.Instance = instance;
            imported.Input.Application = application;
            return Store(imported);
        }

        /// <summary>Keeps the input as in progress and returns the URL of its configuration page.</summary>
        public string PrepareInteractive(ConfigInput input, string redirectUrl)
        {
            var token = Guid.NewGuid().ToString("N");
            lock (this)
            {
                inProgress[Key(input)] = input;
                sessions[token] = new Session { Input = input, RedirectUrl = redirectUrl };
            }
            return files.Url("configurator/interactive/" + token);
        }

        /// <summary>
        /// The configuration page as the user's browser gets it when the user finishes: commits the
        /// configuration built from the session's input and redirects to the redirect URL.
        /// </summary>
        void Page(HttpListenerContext context)
        {
            Session session;
            lock (this)
                sessions.TryGetValue(context.Request.Url.Segments.Last(), out session);
            if (session == null)
            {
                FileServer.Reply(context, 404, "<html><body>No such configuration session.</body></html>");
                return;
            }
            var committed = Commit(session.Input);
            lock (this)
                session.Committed = committed;
            if (committed.Result != "Success" || string.IsNullOrEmpty(session.RedirectUrl))
            {
                FileServer.Reply(context, 200, $"<html><body>{Escape(committed.Result + ": " + committed.Message)}</body></html>");
                return;
            }
            context.Response.Redirect(session.RedirectUrl.Replace("[MOD1]", session.Input.HeaderId).Replace("[MOD2]", session.Input.DetailId));
            context.Response.Close();
        }

        /// <summary>The configuration committed on the page, or a Cancel summary when the page never committed it.</summary>
        public Configured FinishInteractive(string instance, string application, string headerId, string detailId)
        {
            lock (this)
            {
                var key = Key(instance, application, headerId, detailId);
                var session = sessions.Values.LastOrDefault(s => string.Equals(Key(s.Input), key, StringComparison.OrdinalIgnoreCase));
                if (session?.Committed != null)
                    return session.Committed;
                var input = session?.Input ?? new ConfigInput { Instance = instance, Application = application, HeaderId = headerId, DetailId = detailId };
                return new Configured { Input = input, Result = "Cancel", Message = "The configuration was not committed." };
            }
        }

        public void SetInProgress(ConfigInput input)
        {
            lock (this)
                inProgress[Key(input)] = input;
        }

        /// <summary>The configuration page for a header/detail: its in-progress input, else the stored configuration's, else the input as given.</summary>
        public string InteractiveUrl(ConfigInput input, string redirectUrl) =>
            PrepareInteractive(LoadInProgress(input.Instance, input.Application, input.HeaderId, input.DetailId)
                ?? Load(input.Instance, input.Application, input.HeaderId, input.DetailId)?.Input ?? input, redirectUrl);

        public bool Exists(string instance, string application, string headerId, string detailId) => Load(instance, application, headerId, detailId) != null;

        /// <summary>The applications the product model names for the instance.</summary>
        public List<string> Applications(string instance) =>
            model.Elements("application").Where(a => string.Equals((string)a.Attribute("instance"), instance, StringComparison.OrdinalIgnoreCase)).Select(a => (string)a.Attribute("name")).ToList();

        /// <summary>Sets (replaces) the template of that kind and name of the application.</summary>
        public void SetTemplate(ConfigTemplate template)
        {
            lock (this)
            {
                DeleteTemplate(template.Kind, template.Instance, template.Application, template.Name);
                templates.Add(template);
            }
        }

        public void DeleteTemplate(string kind, string instance, string application, string name)
        {
            lock (this)
                templates.RemoveAll(t => t.Kind == kind && Key(t.Instance, t.Application, t.Name, "") == Key(instance, application, name, ""));
        }

        public List<ConfigTemplate> Templates(string kind, string instance, string application)
        {
            lock (this)
                return templates.Where(t => t.Kind == kind && Key(t.Instance, t.Application, "", "") == Key(instance, application, "", "")).ToList();
        }

        /// <summary>
        /// The integration outputs of a configuration: for each integration template of its application
        /// (only the named one when a name is given), one output per component that has any of the
        /// template's attributes, holding the component's values of them (the template's default where
        /// the component has no such attribute). Item1 is the template, Item2 the component.
        /// </summary>
        public List<Tuple<string, string, List<ConfigValue>>> IntegrationOutputs(Configured configured, string templateName) =>
            Templates("Integration", configured.Input.Instance, configured.Input.Application).Where(t => templateName == null || t.Name == templateName)
                .SelectMany(t => configured.Components.Where(c => c.Attributes.Any(a => t.Attributes.Any(ta => ta.Name == a.Name)))
                    .Select(c => Tuple.Create(t.Name, c.Name, t.Attributes.Select(ta => new ConfigValue { Name = ta.Name, Type = ta.Type, Value = c.Attributes.FirstOrDefault(a => a.Name == ta.Name)?.Value ?? ta.Value }).ToList())))
                .ToList();

        /// <summary>The bill of materials: the components, each with its attributes and, at their defaults, the manufacturing templates' attributes it lacks.</summary>
        public List<ConfigComponent> Bom(Configured configured) =>
            configured.Components.Select(c => new ConfigComponent
            {
                Name = c.Name,
                Attributes = c.Attributes.Concat(Templates("Mfg", configured.Input.Instance, configured.Input.Application).SelectMany(t => t.Attributes)
                    .Where(ta => c.Attributes.All(a => a.Name != ta.Name))).GroupBy(a => a.Name).Select(g => g.First()).ToList(),
            }).ToList();

        public ConfigInput LoadInProgress(string instance, string application, string headerId, string detailId)
        {
            lock (this)
                return inProgress.TryGetValue(Key(instance, application, headerId, detailId), out var input) ? input : null;
        }

        /// <summary>Queues the input; a worker builds and stores it (Pending, Processing, then Completed or Error).</summary>
        public string Queue(ConfigInput input)
        {
            var id = Guid.NewGuid().ToString();
            var request = new QueuedRequest { Input = input };
            lock (this)
                queue[id] = request;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                Thread.Sleep(300);
                lock (this)
                    request.Status = "Processing";
                var configured = Commit(input);
                lock (this)
                    request.Status = configured.Result == "Success" ? "Completed" : "Error";
            });
            return id;
        }

        public string QueueStatus(string instance, string application, string requestId)
        {
            lock (this)
                return requestId != null && queue.TryGetValue(requestId, out var request) && request.Input.Instance == instance && request.Input.Application == application ? request.Status : "NotFound";
        }

        public Tuple<string, byte[]> Content(string url)
        {
            lock (this)
                return url != null && content.TryGetValue(url, out var file) ? file : null;
        }

        /// <summary>
        /// AlnotroPlaceOrder: the lines are the XML of an order (dealer, password and sales order
        /// lines naming stored configurations). One row: success, message, order reference; or
        /// error and the reason.
        /// </summary>
        public DataSet ExecuteExtension(string instance, string application, string extensionName, string[] lines)
        {
            if (extensionName != "AlnotroPlaceOrder")
                return Answer("error", $"Unknown extension '{extensionName}'.");
            XElement order;
            try
            {
                order = XElement.Parse(string.Join("\n", lines ?? new string[0]).Trim('\uFEFF', ' ', '\r', '\n'));
            }
            catch (XmlException ex)
            {
                return Answer("error", "The order is not valid XML: " + ex.Message);
            }
            string dealerId = Field(order, "DealerId");
            var dealer = model.Elements("dealer").FirstOrDefault(d => (string)d.Attribute("id") == dealerId);
            if (dealer == null || (string)dealer.Attribute("password") != Field(order, "Password"))
                return Answer("error", $"Dealer '{dealerId}' is unknown or the password is wrong.");
            var orderLines = order.Elements().FirstOrDefault(e => e.Name.LocalName == "SalesOrderLines")?.Elements().ToList() ?? new List<XElement>();
            if (orderLines.Count == 0)
                return Answer("error", "The order has no lines.");
            decimal total = 0;
            foreach (var line in orderLines)
            {
                string headerId = Field(line, "HeaderID"), detailId = Field(line, "DetailID");
                if (Load(instance, application, headerId, detailId) == null)
                    return Answer("error", $"Line {Field(line, "LineNumber")}: no configuration {headerId}/{detailId}.");
                total += decimal.Parse(Field(line, "Quantity") ?? "0", Invariant) * decimal.Parse(Field(line, "UnitPrice") ?? "0", Invariant);
            }
            var reference = "AO-" + Interlocked.Increment(ref lastOrder).ToString("D6", Invariant);
            var currency = Field(orderLines[0], "CurrencyCode");
            return Answer("success", $"Order {reference} for {dealer.Attribute("name")}: {orderLines.Count} line(s), total {total.ToString("0.00", Invariant)} {currency}".TrimEnd(), reference);
        }

        static string Field(XElement element, string name) =>
            element.Elements().FirstOrDefault(e => string.Equals(e.Name.LocalName, name, StringComparison.OrdinalIgnoreCase))?.Value;

        static DataSet Answer(params string[] values)
        {
            var table = new DataTable("Result");
            for (var i = 0; i < values.Length; i++)
                table.Columns.Add(new[] { "Status", "Message", "Reference" }[i]);
            table.Rows.Add(values);
            var dataSet = new DataSet("ExtensionResult");
            dataSet.Tables.Add(table);
            return dataSet;
        }
    }
}
