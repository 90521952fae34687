/*
 * Holds one repair facility's shop-finder profile and converts it to and from XML through the
 * XmlVersionConvertableBase overrides. The profile carries attributes, image IDs, rating, review
 * count, extra images and customer responses. WriteXml emits the facility ID, the attribute list,
 * the image GUIDs as strings, the rating, the review count, the RepairFacilityImage list and then
 * the CsiResponseForProfile list, and ReadXml consumes them in that same order. Version 47 is the
 * boundary both methods use for the later fields, so reader and writer must agree on
 * versionNumber. Both constructors create every list empty, so callers can add items without null
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// An object that represents a carwise shop finder profile.
    /// </summary>
    public sealed class CarwiseShopFinderProfile : XmlVersionConvertableBase
    {
        #region | Tags |

        private static class XmlTag
        {
            public const string Root = "carwiseShopFinderProfile";
            public const string RepairFacilityID = "repairFacilityID";
            public const string ShopAttributes = "shopAttributes";
            public const string ShopImages = "shopImages";
            public const string ReviewCount = "reviewCount";
            public const string Rating = "rating";
        }

        #endregion

        #region | Public Properties |

        public int RepairFacilityID { get; set; }
        public List<RepairFacilityAttribute> ShopAttributes { get; set; }
        /// <summary>
        /// ShopImages, ShopImagesOther and CsiResponses have private setters, so callers fill the
        /// lists the constructors create rather than replacing them; ShopAttributes alone can be
        /// swapped for another list.
        /// </summary>
        public List<Guid> ShopImages { get; private set; }
        public List<RepairFacilityImage> ShopImagesOther { get; private set; }
        public List<CsiResponseForProfile> CsiResponses { get; private set; }
        public int? ReviewCount { get; set; }
        public decimal? Rating { get; set; }

        #endregion

        #region | Construction |

        public CarwiseShopFinderProfile()
        {
            ShopAttributes = new List<RepairFacilityAttribute>();
            ShopImages = new List<Guid>();
            ShopImagesOther = new List<RepairFacilityImage>();
            CsiResponses = new List<CsiResponseForProfile>();
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so it creates all four lists itself as
        /// well as setting the facility ID.
        /// </summary>
        public CarwiseShopFinderProfile(int repairFacilityID)
        {
            this.RepairFacilityID = repairFacilityID;

            ShopAttributes = new List<RepairFacilityAttribute>();
            ShopImages = new List<Guid>();
            ShopImagesOther = new List<RepairFacilityImage>();
            CsiResponses = new List<CsiResponseForProfile>();
        }

        #endregion

        #region | Overrides |

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            this.RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);

            // A fresh list replaces any attributes already held, so after a read ShopAttributes
            // reflects only the XML.
            ShopAttributes = new List<RepairFacilityAttribute>();
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, ShopAttributes, XmlTag.ShopAttributes);

            // Image IDs travel as strings; each is parsed with new Guid(string), which throws
            // FormatException for a malformed value, and the parsed GUIDs are appended to the
            // existing ShopImages list.
            List<string> imageIDs = new List<string>();
            CollectionXmlConverter.ReadXml(xmlReader, imageIDs, XmlTag.ShopImages);

            foreach (string imageID in imageIDs)
            {
                this.ShopImages.Add(new Guid(imageID));
            }
            this.Rating = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.Rating);
            this.ReviewCount = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ReviewCount);
            // Below version 47 the extra image and response lists are not read and keep what they
            // held. For example, versionNumber 46 on a freshly constructed profile leaves both
            // empty, while 47 or higher reads both.
            if (versionNumber >= 47)
            {
                CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, ShopImagesOther);
                CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, CsiResponses);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);

            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, ShopAttributes, XmlTag.ShopAttributes);

            // Each Guid is written with ToString(), the hyphenated 36-character form, which the
            // Guid constructor in ReadXml parses back.
            List<string> imageIDs = (from imgGuid in this.ShopImages select imgGuid.ToString()).ToList();

            CollectionXmlConverter.WriteXml(xmlWriter, imageIDs, XmlTag.ShopImages);
            // 47 is passed as the version threshold here and for the two lists below, the same
            // number ReadXml tests before reading those lists.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.Rating, versionNumber, 47, this.Rating);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.ReviewCount, versionNumber, 47, this.ReviewCount);
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, 47, this.ShopImagesOther);
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, 47, this.CsiResponses);
        }

        #endregion
    }
}
