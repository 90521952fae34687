using FENSALIX.Framework;
using Xunit;

namespace FENSALIX.One.DomainObjects.Tests
{
    /// <summary>
    /// Writes an object to XML at the latest version, reads it into a new instance and checks that
    /// the copy writes the same XML.
    /// </summary>
    internal static class XmlRoundTrip
    {
        public static T Copy<T>(T item) where T : XmlVersionConvertableBase, new()
        {
            int version = SerializationVersion.LatestVersion;
            string xml = item.Serialize(version);
            var copy = new T();
            copy.Deserialize(xml, version);
            Assert.Equal(xml, copy.Serialize(version));
            return copy;
        }
    }
}
