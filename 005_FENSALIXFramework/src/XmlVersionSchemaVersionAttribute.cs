namespace FENSALIX.Framework
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Decorates classes with a schema version for any messageversion number.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited=false, AllowMultiple=true)]
    public class XmlVersionSchemaVersionAttribute : Attribute
    {
        /// <summary>
        /// Message version #
        /// </summary>
        public readonly int MessageVersion;

        /// <summary>
        /// Schema version #
        /// </summary>
        public readonly double Version;

        /// <summary>
        /// Constructs an instance of the type.
        /// </summary>
        /// <param name="messageVersion">Message version #</param>
        /// <param name="version">Schema version #</param>
        public XmlVersionSchemaVersionAttribute(int messageVersion, double version)
        {
            MessageVersion = messageVersion;
            Version = version;
        }

        /// <summary>
        /// Returns the schema version # for an XML class when the message version # 
        /// used for the XML message is the one given.
        /// </summary>
        /// <param name="messageVersion">Message version #</param>
        /// <param name="type">Class to query schema version # for</param>
        /// <returns>Schema version #</returns>
        public static double GetXmlSchemaVersion(int messageVersion, Type type)
        {
            // Among the attributes with MessageVersion <= messageVersion, the one with the highest
            // schema Version wins, not the one with the highest MessageVersion. Example: (10, 1.0)
            // and (20, 2.0) give 1.0 for message 15, 2.0 for message 25, and no candidate for 5.
            XmlVersionSchemaVersionAttribute candidate = null;
            Attribute[] versionAttributes = Attribute.GetCustomAttributes(type, typeof(XmlVersionSchemaVersionAttribute));
            // Attribute order is not guaranteed, so if two attributes have equal Version,
            // whichever is seen first is kept.
            foreach (Attribute attribute in versionAttributes)
            {
                XmlVersionSchemaVersionAttribute vv = attribute as XmlVersionSchemaVersionAttribute;
                if (vv != null)
                {
                    // This class has the right kind of attribute.

                    if (vv.MessageVersion <= messageVersion)
                    {
                        // The attribute claims to cover this message version.

                        if (candidate == null || candidate.Version < vv.Version)
                        {
                            // This is either the first time this attribute has matched up with a message version,
                            // or it is the latest one yet found.
                            candidate = vv;
                        }
                    }
                }
            }

            // The fallback returns the class-level XmlSchemaVersion, or 0 when that attribute is
            // also missing.
            if (candidate == null)
            {
                //
                // No version/messageVersion-specific schema version info.
                //
                // Punt and see what - if anything - we can divine from the original XmlSchemaVersion attributes
                // (which were the only ones in existence before we added this one).
                //
                return XmlSchemaVersionAttribute.GetXmlSchemaVersion(type);
            }
            else
            {
                return candidate.Version;
            }
        }
    }
}
