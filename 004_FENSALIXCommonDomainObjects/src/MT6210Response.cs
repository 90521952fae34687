/*
 * Carries the outcome of a dispatch update as a result code, an optional lock owner and an
 * optional reassigned repair facility name, and turns them to and from XML under the
 * mt6210Response root. The constructor normalizes the result code before storing it. ReadXml
 * expects the elements in the same order WriteXml emits them.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The response message for updating a dispatch. It has different semantic meanings depending
    /// on the specified dispatch action from the request.
    /// </summary>
    public sealed class MT6210Response : XmlVersionConvertableBase
    {
        #region Constructors

        /// <summary>
        /// Leaves every property at its default so that ReadXml can fill them during
        /// deserialization.
        /// </summary>
        public MT6210Response()
        {
        }

        public MT6210Response(DispatchResultCode resultCode, FullUserStamp lockOwner,
                              String reassignedRepairFacilityName)
        {
            // SuccessManualOpportunity is stored as plain Success, so a client never receives that
            // code from this constructor. Every other code, for example a failure code, is kept as
            // given.
            switch (resultCode)
            {
                case DispatchResultCode.SuccessManualOpportunity:
                    //replace the result code to be what the client is expecting
                    this.DispatchResultCode = DispatchResultCode.Success;
                    break;
                default:
                    this.DispatchResultCode = resultCode;
                    break;
            }
            this.LockOwner = lockOwner;
            this.ReassignedRepairFacilityName = reassignedRepairFacilityName;
        }

        #endregion

        #region Properties

        public DispatchResultCode DispatchResultCode { get; private set; }
        public FullUserStamp LockOwner { get; private set; }
        public String ReassignedRepairFacilityName { get; private set; }

        #endregion

        #region XmlSerializable Overrides

        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            // Elements are read in the order WriteXml writes them: result code, then lock owner,
            // then facility name. The two optional elements may be absent.
            this.DispatchResultCode = xmlReader.ReadRequiredElementAsEnumID<DispatchResultCode>(XmlTag.DispatchResultCode);
            this.LockOwner = xmlReader.ReadOptionalElement<FullUserStamp>(XmlTag.LockOwner);
            this.ReassignedRepairFacilityName = xmlReader.ReadOptionalElement(XmlTag.ReassignedRepairFacilityName);
        }

        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            // The enum is written as its Int32 value, which ReadXml reads back through
            // ReadRequiredElementAsEnumID.
            xmlWriter.WriteRequiredElement(XmlTag.DispatchResultCode, (Int32) this.DispatchResultCode);
            xmlWriter.WriteOptionalElement(XmlTag.LockOwner, this.LockOwner);
            xmlWriter.WriteOptionalElement(XmlTag.ReassignedRepairFacilityName, this.ReassignedRepairFacilityName);
        }

        #endregion

        #region XmlTag Class

        private static class XmlTag
        {
            public const String Root = "mt6210Response";
            public const String DispatchResultCode = "dispatchResultCode";
            public const String LockOwner = "lockOwner";
            public const String ReassignedRepairFacilityName = "reassignedRepairFacilityName";
        }

        #endregion
    }
}
