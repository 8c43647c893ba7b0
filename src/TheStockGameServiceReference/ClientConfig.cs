using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;

namespace TheStockGame.TheStockGameServiceReference
{
    /// <summary>
    /// Reads a client endpoint (the first, or the one of that name) from ServiceReferences.ClientConfig, the settings file the phone gives the generated client.
    /// </summary>
    internal static class ClientConfig
    {
        private static readonly XDocument Document = XDocument.Load(typeof(ClientConfig).Assembly.GetManifestResourceStream("ServiceReferences.ClientConfig"));

        private static XElement Endpoint(string name)
        {
            return Document.Descendants("endpoint").First(e => name == null || (string)e.Attribute("name") == name);
        }

        internal static BasicHttpBinding Binding(string name = null)
        {
            XElement endpoint = Endpoint(name);
            XElement binding = Document.Descendants((string)endpoint.Attribute("binding")).Elements("binding").First(b => (string)b.Attribute("name") == (string)endpoint.Attribute("bindingConfiguration"));
            return new BasicHttpBinding { MaxBufferSize = (int)binding.Attribute("maxBufferSize"), MaxReceivedMessageSize = (long)binding.Attribute("maxReceivedMessageSize") };
        }

        internal static EndpointAddress Address(string name = null)
        {
            return new EndpointAddress((string)Endpoint(name).Attribute("address"));
        }
    }
}
