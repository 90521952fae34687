using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The MT0390Request class contains the properties required to retrieve a specified file summary.
    /// </summary>
    /// 
    public sealed class MT0390Request : FENSALIX.Framework.XmlConvertableBase
    {
        #region Classes (begin)

        /// <summary>
        /// Defines the names of the Xml elements of an MT0390Request instance.
        /// </summary>
        private sealed class XmlTag
        {
            /// <summary>
            /// The name of the root element of the XML encoded MT0390Request.
            /// </summary>
            public const string Root = "mt0390Request";
            /// <summary>
            /// The name of the element containing the ItemID field.
            /// </summary>
            public const string ItemID = "itemID";
            /// <summary>
            /// The stage is read and written as an enum name, not the integer ID used by
            /// MT0341Request.
            /// </summary>
            public const string CustomerVisitStage = "customerVisitStage";

        }
        #endregion Classes (end)

        #region Fields (begin)
        private long _itemID;
	    private CustomerVisitStage _customerVisitStage;
        #endregion Fields (end)
        #region Constructors (begin)

        /// <summary>
        /// Creates a new <code>MT0390Request</code> class with all fields set to their default value.
        /// </summary>
        public MT0390Request()
        {
            // This method intentionally left blank.
        }

        /// <summary>
        /// Sets the item and the stage through private setters; neither value is checked.
        /// </summary>
        public MT0390Request(long itemID, CustomerVisitStage customerVisitStage)
        {
            this.ItemID = itemID;
            this.CustomerVisitStage = customerVisitStage;
        }
        #endregion Constructors (end)
        #region Interfaces (begin)
        #region IXmlConvertable Members

        /// <summary>
        /// #Xml Tag# The name of the root element of the XML encoded MT0390Request.
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// The item ID must come before the stage, the same order that WriteXml uses.
        /// </summary>
        public override void ReadXml( XmlReader xmlReader )
        {
            this.ItemID = XmlUtility.ReadRequiredElementAsInt64( xmlReader, XmlTag.ItemID );

            // The stage is read by name, so renaming a CustomerVisitStage member breaks parsing of
            // messages that are already stored or in flight.
            this.CustomerVisitStage = XmlUtility.ReadRequiredElementAsEnumName<CustomerVisitStage>( xmlReader, XmlTag.CustomerVisitStage );
        }

        public override void WriteXml( XmlWriter xmlWriter )
        {
            XmlUtility.WriteRequiredElement( xmlWriter, XmlTag.ItemID, this.ItemID );

            // The enum is passed without an int cast, which matches the name-based read above.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CustomerVisitStage, this.CustomerVisitStage);
        }
        #endregion IXmlConvertable Members
        #endregion Interfaces (end)

        #region Properties (begin)

        public long ItemID
        {
            get { return _itemID; }
            private set{ _itemID = value; }
        }

        public CustomerVisitStage CustomerVisitStage
        {
	        get { return _customerVisitStage; }
	        private set { _customerVisitStage = value; }
        }
        #endregion Properties (end)
    }
}
