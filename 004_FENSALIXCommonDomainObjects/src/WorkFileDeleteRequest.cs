/*
 * Carries a work file ID and a customer visit stage, and turns them into XML elements and back.
 * The ID is written as a number, and the stage is written as an Enum and read back by its enum
 * name.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class WorkFileDeleteRequest : XmlConvertableBase
    {
        private static class XmlTag
        {
            internal const string Root = "workFileDeleteRequest";
            internal const string WorkFileID = "workFileID";
            internal const string CustomerVisitStage = "customerVisitStage";
        }

        #region CTOR
        /// <summary>
        /// The empty constructor leaves WorkFileID at 0 and Stage at its default, so that ReadXml
        /// can fill in the private setters afterwards.
        /// </summary>
        public WorkFileDeleteRequest()
        {
        }

        public WorkFileDeleteRequest(long workFileID, CustomerVisitStage stage)
        {
            WorkFileID = workFileID;
            Stage=stage;
        }
        #endregion

        #region Properties 
        public long WorkFileID
        {
            get;
            private set;
        }

        public CustomerVisitStage Stage
        {
            get;
            private set;
        }
        #endregion

        #region XmlConvertableBase Implementation
        public override string XmlTagRoot
        {
            get { return WorkFileDeleteRequest.XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // Elements are read in the same order WriteXml writes them, and both are required, so
            // reordering either method breaks round trips.
            WorkFileID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.WorkFileID);
            Stage = XmlUtility.ReadRequiredElementAsEnumName<CustomerVisitStage>(xmlReader, XmlTag.CustomerVisitStage);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkFileID, WorkFileID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CustomerVisitStage, (Enum)Stage);
        }
        #endregion
    }
}
