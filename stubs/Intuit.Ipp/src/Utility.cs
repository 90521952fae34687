// Stand-in for the Intuit IPP SDK's Intuit.Ipp.Utility and its fault exception (the SDK is not served):
// XmlObjectSerializer writes and reads the v3 entities with XmlSerializer.
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Intuit.Ipp.Data;

namespace Intuit.Ipp.Utility
{
    public class XmlObjectSerializer
    {
        public string Serialize(object entity)
        {
            var serializer = new XmlSerializer(entity.GetType());
            var settings = new XmlWriterSettings { OmitXmlDeclaration = true, Encoding = new UTF8Encoding(false) };
            using (var text = new StringWriter())
            using (var writer = XmlWriter.Create(text, settings))
            {
                serializer.Serialize(writer, entity);
                writer.Flush();
                return text.ToString();
            }
        }

        /// <summary>
        /// Reads a message of type T; a message of another root element gives null.
        /// </summary>
        public object Deserialize<T>(string message)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var reader = XmlReader.Create(new StringReader(message)))
            {
                return serializer.CanDeserialize(reader) ? serializer.Deserialize(reader) : null;
            }
        }
    }

    /// <summary>
    /// A Fault answered by QuickBooks Online, raised as an exception.
    /// </summary>
    public class IntuitFaultResponseException : Exception
    {
        public IntuitFaultResponseException(Fault faultResponse, Type entityType, bool isRequestFault, string detail)
            : base(describe(faultResponse) + " " + detail)
        {
            FaultResponse = faultResponse;
        }

        public IntuitFaultResponseException(Fault faultResponse, string responseText, Exception innerException)
            : base(faultResponse == null ? responseText : describe(faultResponse), innerException)
        {
            FaultResponse = faultResponse;
        }

        public Fault FaultResponse { get; private set; }

        private static string describe(Fault fault)
        {
            var text = new StringBuilder("Fault (" + fault.type + "):");
            foreach (Error error in fault.Error ?? new Error[0])
            {
                text.AppendFormat(" {0} {1}. {2}", error.code, error.Message, error.Detail);
            }
            return text.ToString();
        }
    }
}
