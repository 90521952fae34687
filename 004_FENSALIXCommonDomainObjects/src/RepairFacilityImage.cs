/*
 * Pairs an attachment GUID with an image type for a repair facility and serializes both as
 * required XML elements. Unlike RepairFacilityAttribute, the enum is read back by name with
 * ReadRequiredElementAsEnumName rather than by numeric ID. CarwiseShopFinderProfile keeps a list
 * of these, which it reads from version 47 onward.
 */
using System;

using FENSALIX.Framework;
using System.Xml;
using System.Xml.Serialization;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.Common.DomainObjects
{
    public class RepairFacilityImage : XmlVersionConvertableBase
    {
        #region |  Construction  |

        public RepairFacilityImage() { }
        public RepairFacilityImage(Guid attachmentGuid, RepairFacilityImageType imageType) : this()
        {
            AttachmentGuid = attachmentGuid;
            ImageType = imageType;
        }

        #endregion

        #region |  Public Properties  |

        public Guid AttachmentGuid { get; set; }

        public RepairFacilityImageType ImageType { get; set; }
		
		#endregion
		
        #region |  Overrides  |

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            AttachmentGuid = XmlUtility.ReadRequiredElementAsGuid(xmlReader, XmlTag.AttachmentGuid);
            // This is a by-name read, so renaming a RepairFacilityImageType member changes which
            // stored values can be read.
            ImageType = XmlUtility.ReadRequiredElementAsEnumName<RepairFacilityImageType>(xmlReader, XmlTag.RepairFacilityImageType);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AttachmentGuid, AttachmentGuid);
            // The cast to Enum selects the Enum overload of WriteRequiredElement, which pairs with
            // the by-name reader in ReadXml.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityImageType, (Enum)ImageType);
        }

        /// <summary>
        /// Gives callers the root tag without an instance; it returns the same value as XmlTagRoot.
        /// </summary>
        public static string XmlRootTag { get { return XmlTag.Root; } }
		
		#endregion

		#region |  XML Constants  |

        public class XmlTag
        {
            public const string Root                    = @"repairFacilityImage";
            public const string AttachmentGuid          = @"attachment_guid";
            public const string RepairFacilityImageType = @"repair_facility_image_type";
        }

        #endregion

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}
    }
}
