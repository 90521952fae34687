/*
 * Describes one history entry and serializes it to XML. The entry holds a type code, the root item
 * it belongs to, optional display text, the creating user and an optional item name. Three values
 * are required elements and two are optional, and ReadXml reads them in the order WriteXml writes
 * them. versionNumber is passed in but not used.
 */
using FENSALIX.Framework;
using System.Xml;
using System.Xml.Serialization;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The ItemHistory class is used for the entity in the ItemHistory table in the
    /// database.
    /// </summary>
    public class ItemHistory : XmlVersionConvertableBase
    {
        #region |  Construction  |

        public ItemHistory() { }
        /// <summary>
        /// Sets four of the five values; ItemName is left null and is written as an optional
        /// element.
        /// </summary>
        public ItemHistory(short itemHistoryTypeID, long rootItemID, string additionalDisplayText, int createdByUserID) : this()
        {
            ItemHistoryTypeID = itemHistoryTypeID;
            RootItemID = rootItemID;
            AdditionalDisplayText = additionalDisplayText;
            CreatedByUserID = createdByUserID;
        }
		#endregion

		#region | XmlConvertable Members

        private class XmlTag
        {
            public const string Root = "itemHistory";
            /// <summary>
            /// The tag spellings differ in style (ItemHistoryTypeID capitalized,
            /// additional_display_text with underscores). They are the element names in the XML, so
            /// changing one changes the format both methods produce and expect.
            /// </summary>
            public const string ItemHistoryTypeID = "ItemHistoryTypeID";
            public const string RootItemID = "rootItemID";
            public const string AdditionalDisplayText = "additional_display_text";
            public const string CreatedByUserID = "createdByUserID";
            public const string ItemName = "itemName";
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        #endregion

        #region |  Public Properties  |

        /// <summary>
        /// The types are short, long and int, and the readers below use Int16, Int64 and Int32 to
        /// match, so widening a property also requires changing its reader.
        /// </summary>
        public short ItemHistoryTypeID { get; set; }
        public long RootItemID { get; set; }
        public string AdditionalDisplayText { get; set; }
        public int CreatedByUserID { get; set; }
        public string ItemName { get; set; }

        #endregion

        #region |  Overrides  |

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            ItemHistoryTypeID = XmlUtility.ReadRequiredElementAsInt16(xmlReader, XmlTag.ItemHistoryTypeID);
            RootItemID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RootItemID);
            AdditionalDisplayText = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.AdditionalDisplayText);
            CreatedByUserID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.CreatedByUserID);
            // ItemName is read last, matching its position in WriteXml.
            ItemName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ItemName);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ItemHistoryTypeID, this.ItemHistoryTypeID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RootItemID, this.RootItemID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AdditionalDisplayText, this.AdditionalDisplayText);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedByUserID, this.CreatedByUserID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ItemName, this.ItemName);
        }
		#endregion
	}
}
