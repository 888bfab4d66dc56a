// Stand-in for the application server the client talks to: one XML data file (users, offices,
// code tables, parameters, messages, action rights) read when asked and written back on every
// change. Written from this project's calls; it is not the real server.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Stubs.Server
{
    public class ServerOffice
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string TypeId { get; set; }
    }

    public class ApplicationServer
    {
        private static readonly object _lock = new object();
        private static ApplicationServer _current;
        private readonly XDocument _data;
        private DateTime _fileTime;

        private ApplicationServer(string path)
        {
            DataFile = path;
            _data = XDocument.Load(path);
            _fileTime = File.GetLastWriteTimeUtc(path);
        }

        /// <summary>The server over the file named by the ApplicationServerDataFile setting;
        /// opened again when the setting or the file changes.</summary>
        public static ApplicationServer Current
        {
            get
            {
                string path = ConfigurationManager.AppSettings["ApplicationServerDataFile"];
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.IsNullOrEmpty(path) ? "server-data.xml" : path);
                lock (_lock)
                {
                    if (_current == null || _current.DataFile != path || _current._fileTime != File.GetLastWriteTimeUtc(path))
                    {
                        _current = new ApplicationServer(path);
                    }
                    return _current;
                }
            }
        }

        public string DataFile { get; private set; }

        private XElement Root { get { return _data.Root; } }

        private XElement User(string userName)
        {
            return Root.Element("Users").Elements("User")
                .FirstOrDefault(u => string.Equals((string)u.Attribute("Name"), userName, StringComparison.OrdinalIgnoreCase));
        }

        private XElement RequireUser(string userName)
        {
            XElement user = User(userName);
            if (user == null)
            {
                throw new ArgumentException("No user named '" + userName + "' on the server.");
            }
            return user;
        }

        public bool HasUser(string userName)
        {
            return User(userName) != null;
        }

        /// <summary>A user's field (Id, Roles, LastLogin, AuthenticationMode, OfficeId, Title, ...,
        /// DockLayout, MenuLayout, HelpFlag, FavorMenu); null when absent.</summary>
        public string GetUserField(string userName, string field)
        {
            XElement user = User(userName);
            return user == null ? null : (string)user.Element(field);
        }

        public void SetUserField(string userName, string field, string value)
        {
            RequireUser(userName).SetElementValue(field, value);
            Save();
        }

        /// <summary>The user's configuration sections, a copy; empty when none are stored.</summary>
        public XElement GetConfiguration(string userName)
        {
            XElement configuration = RequireUser(userName).Element("Configuration");
            return configuration == null ? new XElement("Configuration") : new XElement(configuration);
        }

        public void SetConfiguration(string userName, XElement configuration)
        {
            XElement user = RequireUser(userName);
            user.SetElementValue("Configuration", null);
            user.Add(new XElement("Configuration", configuration.Elements()));
            Save();
        }

        public List<ServerOffice> OfficesOf(string userName)
        {
            return Root.Element("Offices").Elements("Office")
                .Where(o => o.Elements("Member").Any(m => string.Equals(m.Value, userName, StringComparison.OrdinalIgnoreCase)))
                .Select(ToOffice).ToList();
        }

        public ServerOffice Office(string id)
        {
            XElement office = Root.Element("Offices").Elements("Office").FirstOrDefault(o => (string)o.Attribute("Id") == id);
            return office == null ? null : ToOffice(office);
        }

        private static ServerOffice ToOffice(XElement office)
        {
            return new ServerOffice { Id = (string)office.Attribute("Id"), Name = (string)office.Attribute("Name"), TypeId = (string)office.Attribute("TypeId") };
        }

        /// <summary>The codes of a category as value/text pairs; empty for an unknown category.</summary>
        public List<KeyValuePair<string, string>> CodeTable(string category)
        {
            return Root.Element("CodeTables").Elements("CodeTable")
                .Where(t => (string)t.Attribute("Category") == category)
                .Elements("Code")
                .Select(c => new KeyValuePair<string, string>((string)c.Attribute("Value"), (string)c.Attribute("Text")))
                .ToList();
        }

        public string Parameter(string path)
        {
            return Root.Element("Parameters").Elements("Parameter")
                .Where(p => (string)p.Attribute("Path") == path)
                .Select(p => (string)p.Attribute("Value")).FirstOrDefault();
        }

        public string Message(string category, string code)
        {
            return Root.Element("Messages").Elements("Message")
                .Where(m => (string)m.Attribute("Category") == category && (string)m.Attribute("Code") == code)
                .Select(m => m.Value).FirstOrDefault();
        }

        /// <summary>True when one of the roles may run the action; an unknown action is refused.</summary>
        public bool CanExecute(IEnumerable<string> roles, string action)
        {
            XElement entry = Root.Element("Actions").Elements("Action").FirstOrDefault(a => (string)a.Attribute("Name") == action);
            if (entry == null || roles == null)
            {
                return false;
            }
            string[] allowed = ((string)entry.Attribute("Roles") ?? "").Split(',').Select(r => r.Trim()).ToArray();
            return roles.Any(r => allowed.Contains(r));
        }

        private void Save()
        {
            lock (_lock)
            {
                _data.Save(DataFile);
                _fileTime = File.GetLastWriteTimeUtc(DataFile);
            }
        }
    }
}
