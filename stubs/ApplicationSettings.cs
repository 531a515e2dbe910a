// Stand-in for WPO.Appsettings, which no package registry serves here.
// Keeps key/value settings in an XML file in the user's local application data folder, so
// they survive a restart.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace WPO.Appsettings
{
    public class ApplicationSettings : IDisposable
    {
        private readonly string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "wInPTV", "appsettings.xml");

        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public ApplicationSettings()
        {
            if (File.Exists(path))
            {
                foreach (XElement e in XDocument.Load(path).Root.Elements("setting"))
                {
                    values[(string)e.Attribute("key")] = e.Value;
                }
            }
        }

        public string GetValue(string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : null;
        }

        public void SetValue(string key, string value)
        {
            values[key] = value ?? string.Empty;
        }

        public void Dispose()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            new XElement("settings", values.Select(v => new XElement("setting", new XAttribute("key", v.Key), v.Value))).Save(path);
        }
    }
}
