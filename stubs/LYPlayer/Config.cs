// Stand-in of the host player's API: key/value settings kept in an appSettings XML file.
using System;
using System.IO;
using System.Xml;

namespace LYPlayer
{
    public class Config
    {
        private readonly string fileName;
        private readonly XmlDocument doc = new XmlDocument();

        public Config(string fileName)
        {
            this.fileName = fileName;
            if (File.Exists(fileName))
            {
                doc.Load(fileName);
            }
        }

        public Config(Type type) : this(type.Assembly.Location + ".config")
        {
        }

        private XmlElement Find(string key)
        {
            foreach (XmlElement e in doc.SelectNodes("/configuration/appSettings/add"))
            {
                if (e.GetAttribute("key") == key)
                {
                    return e;
                }
            }
            return null;
        }

        public string GetValue(string key)
        {
            var e = Find(key);
            return e == null ? "" : e.GetAttribute("value");
        }

        public void SetValue(string key, string value)
        {
            var e = Find(key);
            if (e == null)
            {
                var root = doc.DocumentElement ?? (XmlElement)doc.AppendChild(doc.CreateElement("configuration"));
                var settings = root["appSettings"] ?? (XmlElement)root.AppendChild(doc.CreateElement("appSettings"));
                e = (XmlElement)settings.AppendChild(doc.CreateElement("add"));
                e.SetAttribute("key", key);
            }
            e.SetAttribute("value", value);
            doc.Save(fileName);
        }
    }
}
