/*
 * Converts objects of type T to and from XML text using XmlSerializer, with the procurement "ws"
 * namespace as the default namespace. Serialize writes unindented XML into a string; Deserialize
 * reads a string back into a T.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace FENSALIX.Common.DomainObjects
{
    public class ProcurementXmlSerializer<T>
	{
        public string Serialize(T objectToSerialize)
        {
            var builder = new StringBuilder();
            var settings = new XmlWriterSettings() { Indent = false, NewLineOnAttributes = false, Encoding = Encoding.UTF8 };
            using (var writer = XmlWriter.Create(builder, settings))
            {
                var namespaces = new XmlSerializerNamespaces();
                // Binds the "ws" prefix to the service namespace so output elements carry that
                // prefix instead of a generated one.
                namespaces.Add("ws", "http://services.partsportal.example/ProcurementServices/ws");
                var serializer = new XmlSerializer(typeof(T), "http://services.partsportal.example/ProcurementServices/ws");
                serializer.Serialize(writer, objectToSerialize, namespaces);
                return builder.ToString();
            }
        }

        public static T Deserialize(string xmlString)
        {
            using (var reader = new XmlTextReader(new StringReader(xmlString)))
            {
                // With no resolver, external resources referenced from the input, such as DTDs or
                // entities, are not fetched while reading.
                reader.XmlResolver = null;
                var serializer = new XmlSerializer(typeof(T), "http://services.partsportal.example/ProcurementServices/ws");
                return ((T)serializer.Deserialize(reader));
            }
        }
    }
}
