using System;

namespace FENSALIX.Framework
{
    /// <summary>
    /// The <c>IXmlConvertable</c> interface defines methods for serializing and deserializing objects.
    /// </summary>
    public interface IXmlConvertable
    {
        #region Public Methods
        /// <summary>
        /// Populates this object with the XML read from the given reader.
        /// </summary>
        /// <param name="xmlReader"> The <c>XmlReader</c> stream from which the object is deserialized.</param>
        void Deserialize(System.Xml.XmlReader xmlReader);

        /// <summary>
        /// Populates this object with the XML read from its definition
        /// </summary>
        /// <param name="stream"></param>
        void Deserialize(System.IO.Stream stream);

        /// <summary>
        /// Populates this object with the XML read from its definition in string form
        /// </summary>
        /// <param name="serializedRepresentation"></param>
        void Deserialize(String serializedRepresentation);

        /// <summary>
        /// Converts this object to an XML representation string
        /// </summary>
        /// <returns></returns>
        String Serialize();

        /// <summary>
        /// Serializes this object to a stream in the provided encoding with the specified buffer size
        /// </summary>
        /// <param name="encoding"></param>
        /// <param name="allocationBufferSize"></param>
        /// <returns></returns>
        System.IO.Stream Serialize(System.Text.Encoding encoding, UInt32 allocationBufferSize);

        /// <summary>
        /// Creates a copy of this instance of the object.
        /// </summary>
        /// <returns></returns>
        IXmlConvertable Copy();
        #endregion
    }

    /// <summary>
    /// The <c>IXmlVersionConvertable</c> interface defines methods for serializing and deserializing objects in a specific schema version.
    /// </summary>
    public interface IXmlVersionConvertable : IXmlConvertable
    {
        #region Public Methods
        /// <summary>
        /// Returns the current latest XML schema version for the application.
        /// </summary>
        /// <returns></returns>
        int CurrentXmlVersion { get; }

        /// <summary>
        /// Populates this object with the XML read from its definition, adhering to a specific schema version.
        /// </summary>
        /// <param name="serializedRepresentation"></param>
        /// <param name="versionNumber"></param>
        void Deserialize(string serializedRepresentation, int versionNumber);

        /// <summary>
        /// Converts this object to an XML representation string, in a specified Serialization XML Schema Version.
        /// </summary>
        /// <returns></returns>
        string Serialize(int versionNumber);
        #endregion
    }

    /// <summary>
    /// The <c>IXmlNamespaceConvertable</c> interface exposes the root XML namespace of an object.
    /// </summary>
    public interface IXmlNamespaceConvertable
    {
        #region Public Methods
        /// <summary>
        /// Returns the root XML namespace.
        /// </summary>
        /// <returns></returns>
        string XmlRootNamespace { get; }
        #endregion
    }
}
