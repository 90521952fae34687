using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Collections.Generic;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The MT0400Response class contains a repair order summary for a specified repair order version.
    /// </summary>
    public sealed class MT0400Response : FENSALIX.Framework.XmlVersionConvertableBase
    {
        #region Classes (begin)
        /// <summary>
        /// Defines the names of the Xml elements of an MT0400Response instance.
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// The name of the root element of the XML encoded MT0400Response.
            /// </summary>
            public const string Root = "mt0400Response";

            /// <summary>
            /// The name of the element containing the <code>HourlyLaborSummaries</code> field.
            /// </summary>
            public const string HourlyLaborSummaries = "hourlyLaborSummaries";
            /// <summary>
            /// The name of the collection element for non-hourly labor summaries, which is written
            /// only from version 11 on.
            /// </summary>
            public const string NonHourlyLaborSummaries = "nonHourlyLaborSummaries";
            /// <summary>
            /// The name of the collection element for material summaries, which is also written
            /// only from version 11 on.
            /// </summary>
            public const string MaterialSummaries = "materialSummaries";
        }
        #endregion Classes (end)
        #region Interfaces (begin)
        #region IVersionConvertableXml Members

        /// <summary>
        /// #Xml Tag# The name of the root element of the XML encoded MT0400Response.
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }
        #endregion IVersionConvertableXml Members
        #endregion Interfaces (end)
        #region Properties (begin)

        public WorkHoursCalendar Calendar
        {
            get;
            private set;
        }

        public List<HourlyLaborSummary> HourlyLaborSummaries
        {
            get;
            private set;
        }

        public List<NonHourlyLaborSummary> NonHourlyLaborSummaries
        {
            get;
            private set;
        }

        public List<RepairOrderMaterialSummary> MaterialSummaries
        {
            get;
            private set;
        }

        public RepairOrderVersionSimple Totals
        {
            get;
            private set;
        }

        #endregion Properties (end)

        #region Constructors (begin)

        /// <summary>
        /// Creates a new <code>MT0400Response</code> class with all fields set to their default value.
        /// </summary>
        public MT0400Response()
            : base()
        {
            // This method intentionally left blank.
        }
        
        /// <summary>
        /// All five parts are required, because WriteXml serializes each of them for recent
        /// versions.
        /// </summary>
        public MT0400Response( WorkHoursCalendar calendar, List<HourlyLaborSummary> hourlyLaborSummaries, List<NonHourlyLaborSummary> nonHourlyLaborSummaries, List<RepairOrderMaterialSummary> materialSummaries, RepairOrderVersionSimple totals )
        {
            Asserter.AssertIsNotNull( "Calendar", calendar );
            Asserter.AssertIsNotNull( "HourlyLaborSummaries", hourlyLaborSummaries );
            Asserter.AssertIsNotNull( "NonHourlyLaborSummaries", nonHourlyLaborSummaries );
            Asserter.AssertIsNotNull( "MaterialSummaries", materialSummaries );
            Asserter.AssertIsNotNull( "totals", totals );

            this.Calendar = calendar;
            this.HourlyLaborSummaries = hourlyLaborSummaries;
            this.NonHourlyLaborSummaries = nonHourlyLaborSummaries;
            this.MaterialSummaries = materialSummaries;
            this.Totals = totals;
        }

        #endregion Constructors (end)
        /// <summary>
        /// The calendar, the three summary collections and the totals are read in a fixed order
        /// that matches the output of WriteXml for the given version.
        /// </summary>
        public override void ReadXml( XmlReader xmlReader, int versionNumber )
        {
            // The calendar and the totals use unversioned XML, while the summary collections are
            // read with the version number.
            this.Calendar = new WorkHoursCalendar();
            this.Calendar.ReadFullXml( xmlReader );

            this.HourlyLaborSummaries = new List<HourlyLaborSummary>();
            CollectionXmlConverter.ReadFullVersionXml<HourlyLaborSummary>( xmlReader, versionNumber, this.HourlyLaborSummaries, XmlTag.HourlyLaborSummaries );

            this.NonHourlyLaborSummaries = new List<NonHourlyLaborSummary>();
            this.MaterialSummaries = new List<RepairOrderMaterialSummary>();
            if ( 11 <= versionNumber )
            {
                CollectionXmlConverter.ReadFullVersionXml<NonHourlyLaborSummary>( xmlReader, versionNumber, this.NonHourlyLaborSummaries, XmlTag.NonHourlyLaborSummaries );
                CollectionXmlConverter.ReadFullVersionXml<RepairOrderMaterialSummary>( xmlReader, versionNumber, this.MaterialSummaries, XmlTag.MaterialSummaries );
            }

            this.Totals = new RepairOrderVersionSimple();
            if ( 30 <= versionNumber )
            {
                this.Totals.ReadFullXml( xmlReader );
            }
        }

        public override void WriteXml( XmlWriter xmlWriter, int versionNumber )
        {
            Asserter.AssertIsNotNull( "Calendar", this.Calendar );
            this.Calendar.WriteFullXml( xmlWriter );

            Asserter.AssertIsNotNull( "HourlyLaborSummaries", this.HourlyLaborSummaries );
            {
                CollectionXmlConverter.WriteFullVersionXml<HourlyLaborSummary>( xmlWriter, versionNumber, this.HourlyLaborSummaries, XmlTag.HourlyLaborSummaries );
            }
            // The non-hourly labor and material collections are written only for version 11 or
            // later; for example, version 10 output contains just the calendar and the hourly
            // labor summaries.
            if ( 11 <= versionNumber )
            {
				Asserter.AssertIsNotNull( "NonHourlyLaborSummaries", this.NonHourlyLaborSummaries );
                {
                    CollectionXmlConverter.WriteFullVersionXml<NonHourlyLaborSummary>( xmlWriter, versionNumber, this.NonHourlyLaborSummaries, XmlTag.NonHourlyLaborSummaries );
                }
                Asserter.AssertIsNotNull( "MaterialSummaries", this.MaterialSummaries );
                {
                    CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, this.MaterialSummaries, XmlTag.MaterialSummaries);
                }
            }
            // The totals are added only from version 30 on, after every other part.
            if ( 30 <= versionNumber )
            {
                this.Totals.WriteFullXml( xmlWriter );
            }
        }
   }
}
