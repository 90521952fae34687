using System;
using System.Xml;

using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Result of an MT1771 paysheet change: a result code always, plus either the updated pay
    /// period and paysheet on success or an optional duplicate session ID on failure.
    /// </summary>
    public sealed class MT1771Response : XmlVersionConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "mt1771Response";
            public const string PaysheetChangeResultCode = "paysheetChangeResultCode";
            public const string DuplicateTimecardSessionID = "duplicateTimecardSessionID";
        }


        public MT1771Response()
        {
        }

	    /// <summary>
	    /// When the change request was UnAuthorized.
	    /// </summary>
	    /// <param name="paysheetChangeResultCode">The reason the paysheet change failed.</param>
	    public MT1771Response(PaysheetChangeResultCode paysheetChangeResultCode, Int64? duplicateTimecardSessionID)
        {
			// Failure results only; success goes through the constructor that takes the updated
			// pay period and paysheet.
			Asserter.Assert(paysheetChangeResultCode != PaysheetChangeResultCode.Success, "Successful results must use another constructor.");

            this.PaysheetChangeResultCode = paysheetChangeResultCode;
            DuplicateTimecardSessionID = duplicateTimecardSessionID;
        }

	    /// <summary>
	    /// When the change request succeeds.
	    /// </summary>
	    public MT1771Response(PayPeriod payPeriod, PaysheetBase paysheet)
	    {
            // No null checks here, so a success response may still carry a null pay period or
            // paysheet, and WriteXml then omits that element.
            this.PaysheetChangeResultCode = PaysheetChangeResultCode.Success;
		    this.PayPeriod = payPeriod;
		    this.Paysheet = paysheet;
	    }

	    /// <summary>
	    /// The reason the paysheet change failed.
	    /// </summary>
        public PaysheetChangeResultCode PaysheetChangeResultCode { get; private set; }

        /// <summary>
        /// The updated PayPeriod after Authorization.
        /// </summary>
        public PayPeriod PayPeriod { get; private set; }

		/// <summary>
		/// The updated Paysheet after Authorization.
		/// </summary>
        public PaysheetBase Paysheet { get; private set; }

        /// <summary>
        /// The TimecardSessionId of the duplicate session found in the database, in case of duplicate paysheet error.
        /// </summary>
        public Int64? DuplicateTimecardSessionID { get; private set; }

        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads from the Xml Reader
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            PaysheetChangeResultCode = XmlUtility.ReadRequiredElementAsEnumName<PaysheetChangeResultCode>(xmlReader, XmlTag.PaysheetChangeResultCode);
            // Optional element; it is null for success and for failures other than a duplicate
            // paysheet.
            DuplicateTimecardSessionID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.DuplicateTimecardSessionID);

			// This element won't exist if this is an error response.
            if (xmlReader.Name == PayPeriod.RootXmlTag)
            {
                PayPeriod = new PayPeriod();
                PayPeriod.ReadFullXml(xmlReader);
            }

			// This element won't exist if this is an error response.
            if (xmlReader.Name == PaysheetBase.XmlRootTag)
            {
                // ReadOuterXml advances past the paysheet node, leaving the reader after this
                // message's content.
                Paysheet = PaysheetFactory.Create(xmlReader.ReadOuterXml());
            }
        }

        /// <summary>
        /// Writes to the Xml writer
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PaysheetChangeResultCode, PaysheetChangeResultCode);
            // Written only when the version number allows it (compared against 12), so older
            // readers never see this element.
            FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.DuplicateTimecardSessionID, versionNumber, 12, DuplicateTimecardSessionID);

			// This element won't exist if this is an error response.
            if (PayPeriod != null)
            {
                PayPeriod.WriteFullXml(xmlWriter, versionNumber);
            }

			// This element won't exist if this is an error response.
            if (Paysheet != null)
            {
                Paysheet.WriteFullXml(xmlWriter, versionNumber);
            }
        }
    }
}
