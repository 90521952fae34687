/*
 * Groups a repair facility's ID, its service writers and its central-review settings, and converts
 * them to and from versioned XML. Constructors chain down to the three-argument one, so the
 * defaults are ID 0, an empty writer list and a new CentralReview. The ServiceWriters setter
 * asserts non-null, and every assignment goes through it. Central review data is written only for
 * version 22 and later. It is read only when the reader is positioned on its root tag after the
 * writer collection.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This class contains the complete repair facility file
    /// </summary>

    public sealed class LocationInformation : Framework.XmlVersionConvertableBase
    {
        private List<WorkerSimple> _serviceWriters;
        #region Object Constructor

        /// <summary>
        /// Instantiates a new instance of the <see cref="LocationInformation"/> class.
        /// </summary>
        public LocationInformation()
            : this(0)
        {
        }
        /// <summary>
        /// Instantiates a new instance of the <see cref="LocationInformation"/> class.
        /// </summary>
        public LocationInformation(int repairFacilityID)
            : this(repairFacilityID, new List<WorkerSimple>(), new CentralReview())
        {
        }
        /// <summary>
        /// Instantiates a new instance of the <see cref="LocationInformation"/> class.
        /// </summary>
        public LocationInformation(int repairFacilityID, List<WorkerSimple> locationServiceWriters, CentralReview centralReview)
        {
            RepairFacilityID = repairFacilityID;
            // Assigning through the property runs the null assertion, so a null writer list is
            // caught at construction.
            ServiceWriters = locationServiceWriters;
            CentralReview = centralReview;
        }
        #endregion

        #region Public class properties

        public int RepairFacilityID { get; private set; }

        public List<WorkerSimple> ServiceWriters
        {
            get { return _serviceWriters; }
            private set
            {
                Asserter.AssertIsNotNull("ServiceWriters", value);
                _serviceWriters = value;
            }
        }

        /// <summary>
        /// Publicly settable, unlike the other two properties; ReadXml reads into the existing
        /// instance rather than creating one.
        /// </summary>
        public FENSALIX.Common.DomainObjects.CentralReview CentralReview { get; set; }

       #endregion

        #region IXmlConvertable implementation

        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            RepairFacilityID = Framework.Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);


            // A new list is assigned before reading, so earlier writers are dropped and the
            // setter's null check passes.
            ServiceWriters = new List<WorkerSimple>();
            FENSALIX.Framework.CollectionXmlConverter.ReadFullVersionXml<WorkerSimple>(
                xmlReader,
                versionNumber,
                ServiceWriters,  
                XmlTag.ServiceWriters);

            // Central review is detected by the current element name rather than by version. XML
            // written below version 22 omits it and still reads, and in that case CentralReview
            // keeps its current instance.
            if (xmlReader.Name == FENSALIX.Common.DomainObjects.CentralReview.XmlRootTag)
            {
                CentralReview.ReadFullXml(xmlReader);
            }

        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);

            // Checked again just before writing, because the writer collection is written in every
            // version.
            Framework.Asserter.AssertIsNotNull("LocationServiceWriters", this.ServiceWriters);
            FENSALIX.Framework.CollectionXmlConverter.WriteFullVersionXml<WorkerSimple>(
                xmlWriter,
                versionNumber,
                ServiceWriters,
                XmlTag.ServiceWriters);

            // Example: versionNumber 21 writes only the ID and the writers; 22 or higher also
            // appends the central review element.
            if (versionNumber >= 22)
            {
                CentralReview.WriteFullXml(xmlWriter);
            }

        }

        private static class XmlTag
        {
            public const string Root = "locationInformation";
            public const string RepairFacilityID = "repairFacilityID";
            public const string ServiceWriters = "serviceWriters";

        }

        #endregion  
    }
}
