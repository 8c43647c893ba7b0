// Stands in for the Windows Phone platform: System.IO.IsolatedStorage.IsolatedStorageSettings, kept in a file of Device.StorageFolder across runs.
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Linq;
using WindowsPhone;

namespace System.IO.IsolatedStorage
{
    /// <summary>The app's settings; Save() writes each value with DataContractSerializer under its assembly-qualified type name.</summary>
    public sealed class IsolatedStorageSettings
    {
        private const string FileName = "ApplicationSettings.xml";
        private static IsolatedStorageSettings applicationSettings;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        private IsolatedStorageSettings()
        {
        }

        public static IsolatedStorageSettings ApplicationSettings
        {
            get { return applicationSettings ?? (applicationSettings = Load()); }
        }

        public object this[string key]
        {
            get
            {
                object value;
                if (!this.values.TryGetValue(key, out value))
                {
                    throw new KeyNotFoundException("The given key was not present in the settings: " + key);
                }
                return value;
            }
            set
            {
                this.values[key] = value;
            }
        }

        public void Add(string key, object value)
        {
            this.values.Add(key, value);
        }

        public void Save()
        {
            Directory.CreateDirectory(Device.StorageFolder);
            using (XmlWriter writer = XmlWriter.Create(Path.Combine(Device.StorageFolder, FileName), new XmlWriterSettings { Indent = true }))
            {
                writer.WriteStartElement("settings");
                foreach (KeyValuePair<string, object> entry in this.values)
                {
                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("key", entry.Key);
                    if (entry.Value != null)
                    {
                        writer.WriteAttributeString("type", entry.Value.GetType().AssemblyQualifiedName);
                        new DataContractSerializer(entry.Value.GetType()).WriteObject(writer, entry.Value);
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>Drops the values in memory and reads the file again, in the one instance the app holds on to.</summary>
        internal static void Forget()
        {
            if (applicationSettings != null)
            {
                applicationSettings.values.Clear();
                Load(applicationSettings);
            }
        }

        private static IsolatedStorageSettings Load(IsolatedStorageSettings settings = null)
        {
            settings = settings ?? new IsolatedStorageSettings();
            string file = Path.Combine(Device.StorageFolder, FileName);
            if (!File.Exists(file))
            {
                return settings;
            }
            foreach (XElement setting in XDocument.Load(file).Root.Elements("setting"))
            {
                string key = (string)setting.Attribute("key");
                string typeName = (string)setting.Attribute("type");
                if (typeName == null)
                {
                    settings.values[key] = null;
                    continue;
                }
                Type type = Type.GetType(typeName);
                if (type == null)
                {
                    Device.Write("Settings: dropped '" + key + "', its type is unknown: " + typeName);
                    continue;
                }
                using (XmlReader reader = ((XElement)setting.FirstNode).CreateReader())
                {
                    settings.values[key] = new DataContractSerializer(type).ReadObject(reader);
                }
            }
            return settings;
        }
    }
}
