// Stand-in for the central SOAP service ServicePDAUtility2, which cannot be had here: a small
// HttpListener program on 127.0.0.1 that answers the SOAP 1.1 calls the handheld makes, from a data
// file whose elements are the rows of the synchronisation stages (attributes = columns, as the
// handheld reads them). Uploaded packages are kept in an "uploads" folder beside the data file, and
// the tasks and parameters they carry are written back into the data file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace PDAUtilityServer
{
    public sealed class Server : IDisposable
    {
        private const string ServiceNamespace = "http://compass.service.example/services/";
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private const int PageSize = 5;

        // The handheld's EnumSynch numbers.
        private static readonly string[] Stages = { null, "Operative", "ReferenceData", "Organisation", "Site", "Property", "Location", "LocationGroup", "LocationGroupMembership", "Asset", "TaskTemplate", "TaskTemplateParameter", "Task", "TaskParameter" };

        private readonly string _DataFile;
        private XDocument _Data;
        private readonly HttpListener _Listener = new HttpListener();

        public Server(string dataFile)
        {
            _DataFile = Path.GetFullPath(dataFile);
            UploadsFolder = Path.Combine(Path.GetDirectoryName(_DataFile), "uploads");
        }

        public string UploadsFolder { get; private set; }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8095;
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data.xml");
            Server server = new Server(dataFile);
            server.Start(port);
            Console.WriteLine("ServicePDAUtility2 stand-in at http://127.0.0.1:" + port + "/services/servicepdautility2.asmx, data " + dataFile);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int port)
        {
            _Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _Listener.Start();
            Thread listener = new Thread(() =>
            {
                while (_Listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = _Listener.GetContext(); }
                    catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(state => Answer(context));
                }
            });
            listener.IsBackground = true;
            listener.Start();
        }

        public void Dispose() { _Listener.Close(); }

        private void Answer(HttpListenerContext context)
        {
            XElement answer;
            try
            {
                XElement call = XDocument.Load(context.Request.InputStream).Descendants(Soap + "Body").Elements().First();
                string method = call.Name.LocalName;
                string result;
                lock (_Listener)
                {
                    // Read afresh for each call, so edits to the data file count at once.
                    _Data = XDocument.Load(_DataFile);
                    result = Call(method, name => (string)call.Element(XName.Get(name, ServiceNamespace)));
                }
                answer = new XElement(XName.Get(method + "Response", ServiceNamespace), new XElement(XName.Get(method + "Result", ServiceNamespace), result));
            }
            catch (Exception ex)
            {
                context.Response.StatusCode = 500;
                answer = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message));
            }
            XElement envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", answer));
            byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private string Call(string method, Func<string, string> argument)
        {
            switch (method)
            {
                case "ValidateOperative":
                    XElement operative = Rows("Operative").FirstOrDefault(row =>
                        string.Equals((string)row.Attribute("Username"), argument("Username"), StringComparison.OrdinalIgnoreCase)
                        && (string)row.Attribute("Password") == argument("Password") && row.Attribute("Deleted") == null);
                    return operative == null ? string.Empty : (string)operative.Attribute("RowId");
                case "GetSynchronisationPackage":
                    return Package(argument, null);
                case "GetSynchronisationPackageTasksOnly":
                    return Package(argument, Key(argument("PropertyId")));
                case "SetSynchronisationPackage":
                    Store(argument("SynchonisationPackage"));
                    return "true";
                default:
                    throw new InvalidOperationException("The service has no method " + method);
            }
        }

        private IEnumerable<XElement> Rows(string stage) { return _Data.Root.Elements(stage); }

        private XElement Row(string stage, string id) { return Rows(stage).FirstOrDefault(row => Key(Column(row, "RowId")) == Key(id)); }

        private static string Key(string guid) { return string.IsNullOrEmpty(guid) ? Guid.Empty.ToString() : new Guid(guid).ToString(); }

        private static string Column(XElement row, string name) { return (string)row.Attribute(name); }

        private static bool ChangedSince(XElement row, DateTime since)
        {
            return new[] { "CreatedOn", "LastUpdatedOn", "Deleted" }.Any(name =>
                row.Attribute(name) != null && DateTime.Parse(Column(row, name), CultureInfo.InvariantCulture) >= since);
        }

        // The rows of one stage changed since the date given, after LastRowId in RowId order, a
        // page at a time; an empty section once none are left. Tasks are the operative's own,
        // with their parameters beside them.
        private string Package(Func<string, string> argument, string propertyId)
        {
            string stage = Stages[int.Parse(argument("Stage"))];
            DateTime since = XmlConvert.ToDateTime(argument("LastSynchonisationDateTime"), XmlDateTimeSerializationMode.Local);
            string after = Key(argument("LastRowId"));
            string operativeId = Key(argument("OperativeId"));
            List<XElement> page = Rows(stage)
                .Where(row => ChangedSince(row, since) && string.CompareOrdinal(Key(Column(row, "RowId")), after) > 0)
                .Where(row => stage != "Task" || (Key(Column(row, "OperativeId")) == operativeId && (propertyId == null || Key(Column(row, "PropertyId")) == propertyId)))
                .OrderBy(row => Key(Column(row, "RowId")), StringComparer.Ordinal)
                .Take(PageSize).ToList();
            XElement package = new XElement("PDASynchronisation", new XElement(stage, page));
            if (stage == "Task")
            {
                HashSet<string> tasks = new HashSet<string>(page.Select(row => Key(Column(row, "RowId"))));
                package.Add(new XElement("TaskParameter", Rows("TaskParameter").Where(row => tasks.Contains(Key(Column(row, "TaskId"))))));
            }
            return package.ToString(SaveOptions.DisableFormatting);
        }

        // Keeps the package, then records its tasks and parameters (the first value of each
        // field) in the data, so a task sent back is not offered as Pending again.
        private void Store(string package)
        {
            Directory.CreateDirectory(UploadsFolder);
            File.WriteAllText(Path.Combine(UploadsFolder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".xml"), package);
            XElement sent = XElement.Parse(package);
            string now = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            foreach (XElement uploaded in sent.Descendants("Task").Concat(sent.Descendants("TaskParameter")))
            {
                string id = Key((string)uploaded.Attribute("Id"));
                string stage = uploaded.Name.LocalName;
                XElement row = Row(stage, id);
                bool created = row == null;
                if (created)
                {
                    row = new XElement(stage, new XAttribute("RowId", id));
                    _Data.Root.Add(row);
                }
                HashSet<string> written = new HashSet<string>();
                foreach (XElement field in uploaded.Elements().Where(field => !field.IsEmpty && written.Add(field.Name.LocalName)))
                    row.SetAttributeValue(field.Name.LocalName, field.Value);
                if (created && stage == "Task")
                    Name(row);
                row.SetAttributeValue("LastUpdatedOn", now);
            }
            _Data.Save(_DataFile);
        }

        // A task created on the handheld comes without the names of its location and asset; they
        // are taken from the rows its LocationId and AssetId point at.
        private void Name(XElement task)
        {
            XElement location = Row("Location", Column(task, "LocationId"));
            XElement membership = Rows("LocationGroupMembership").FirstOrDefault(row => Key(Column(row, "LocationId")) == Key(Column(task, "LocationId")));
            XElement group = membership == null ? null : Row("LocationGroup", Column(membership, "LocationGroupId"));
            XElement asset = Row("Asset", Column(task, "AssetId"));
            task.SetAttributeValue("LocationGroupName", group == null ? null : Column(group, "Name"));
            task.SetAttributeValue("LocationName", location == null ? null : Column(location, "Name"));
            task.SetAttributeValue("AssetNumber", asset == null ? null : (Column(asset, "ScanCode") == null ? "" : "(" + Column(asset, "ScanCode") + ") ") + (Column(asset, "ClientName") ?? Column(asset, "TordatiaName")));
        }
    }
}
