namespace FENSALIX.Framework
{
    using System;

    /// <summary>
    /// Decorates class with schema version.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited=false, AllowMultiple=false)]
    public class XmlSchemaVersionAttribute : Attribute
    {
        /// <summary>
        /// Signals a class has no version.
        /// </summary>
        public static readonly XmlSchemaVersionAttribute Undefined = new XmlSchemaVersionAttribute(0);

        /// <summary>
        /// Schema version.
        /// </summary>
        public readonly double Version;

        /// <summary>
        /// Constructs an instance of the type.
        /// </summary>
        /// <param name="version">Schema version.</param>
        public XmlSchemaVersionAttribute(double version)
        {
            Version = version;
        }

        /// <summary>
        /// Returns the schema version of an XML class.
        /// </summary>
        /// <param name="type">A type.</param>
        /// <returns>Schema version.</returns>
        public static double GetXmlSchemaVersion(Type type)
        {
            // The attribute is declared with Inherited=false, so a derived class does not get its
            // base class's version. It reads 0 unless it is decorated itself.
            var attribute = GetCustomAttribute(type, typeof(XmlSchemaVersionAttribute)) as XmlSchemaVersionAttribute;

            // No attribute gives Undefined.Version, which is 0.
            if (attribute != null)
            {
                // A XML class with a defined schema version.
                return attribute.Version;
            }
            else
            {
                // A XML class without one has an undefined version.
                return Undefined.Version;
            }
        }
    }
}
