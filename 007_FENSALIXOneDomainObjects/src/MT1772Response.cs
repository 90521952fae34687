using System;
using System.Xml;

using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Result of an MT1772 change, which reports the paysheet and pay period outcomes separately
    /// because the paysheet can succeed while the pay period change fails.
    /// </summary>
    public sealed class MT1772Response : XmlVersionConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "mt1772Response";
            public const string PaysheetChangeResultCode = "paysheetChangeResultCode";
            public const string PayPeriodChangeResultCode = "payPeriodChangeResultCode";
        }


        public MT1772Response()
        {
        }

	    /// <summary>
	    /// When the change request fails.
	    /// </summary>
	    /// <param name="paysheetChangeResultCode">The reason the paysheet change failed.</param>
	    public MT1772Response(PaysheetChangeResultCode paysheetChangeResultCode)
        {
			// Paysheet failure: the pay period result is left null because no pay period change
			// was tried.
			Asserter.Assert(paysheetChangeResultCode != PaysheetChangeResultCode.Success, "Successful paysheet results must use another constructor.");

            this.PaysheetChangeResultCode = paysheetChangeResultCode;
            // Null here means no element is written, which distinguishes "not attempted" from a
            // pay period failure code.
            this.PayPeriodChangeResultCode = null;
        }

	    /// <summary>
	    /// When the paysheet change succeeds, but the pay period change failed.
	    /// </summary>
	    /// <param name="payPeriodChangeResultCode">The reason the pay period change failed.</param>
	    public MT1772Response(PayPeriodChangeResultCode payPeriodChangeResultCode)
        {
			// Paysheet success with pay period failure; pay period and paysheet stay null, so
			// neither is serialized.
			Asserter.Assert(payPeriodChangeResultCode != DomainObjects.PayPeriodChangeResultCode.Success, "Successful pay period results must use another constructor.");

            this.PaysheetChangeResultCode = PaysheetChangeResultCode.Success;
            this.PayPeriodChangeResultCode = payPeriodChangeResultCode;
        }

	    /// <summary>
	    /// When the both changes succeed.
	    /// </summary>
	    public MT1772Response(PayPeriod payPeriod, PaysheetBase paysheet)
	    {
            // Both codes are Success only in this constructor, the one that also carries the
            // updated objects.
            this.PaysheetChangeResultCode = PaysheetChangeResultCode.Success;
            this.PayPeriodChangeResultCode = DomainObjects.PayPeriodChangeResultCode.Success;
		    this.PayPeriod = payPeriod;
		    this.Paysheet = paysheet;
	    }

	    /// <summary>
	    /// The reason the paysheet change failed.
	    /// </summary>
        public PaysheetChangeResultCode PaysheetChangeResultCode { get; private set; }

	    /// <summary>
	    /// The reason the pay period change failed, or null if both changes succeed.
	    /// </summary>
        public PayPeriodChangeResultCode? PayPeriodChangeResultCode { get; private set; }

        /// <summary>
        /// The updated PayPeriod after Authorization.
        /// </summary>
        public PayPeriod PayPeriod { get; private set; }

		/// <summary>
		/// The updated Paysheet after Authorization.
		/// </summary>
        public PaysheetBase Paysheet { get; private set; }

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
            // Absent element reads back as null, matching the paysheet-failure constructor.
            PayPeriodChangeResultCode = XmlUtility.ReadOptionalElementAsEnumName<PayPeriodChangeResultCode>(xmlReader, XmlTag.PayPeriodChangeResultCode);

			// This element won't exist if this is an error response.
            if (xmlReader.Name == PayPeriod.RootXmlTag)
            {
                PayPeriod = new PayPeriod();
                PayPeriod.ReadFullXml(xmlReader);
            }

			// This element won't exist if this is an error response.
            if (xmlReader.Name == PaysheetBase.XmlRootTag)
            {
                Paysheet = PaysheetFactory.Create(xmlReader.ReadOuterXml());
            }
        }

        /// <summary>
        /// Writes to the Xml writer
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PaysheetChangeResultCode, PaysheetChangeResultCode);
            FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PayPeriodChangeResultCode, PayPeriodChangeResultCode);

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
