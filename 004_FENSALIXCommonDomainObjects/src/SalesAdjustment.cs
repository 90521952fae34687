using System;
using System.Xml;
using FENSALIX.Framework.Xml;


namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents a sales adjustment (a transfer of amount between two accounts).
    /// </summary>
    /// <remarks>
    /// <para>NOTE: This class was ported from TRACer 2.8.1, see $ Revision $.</para>
    /// </remarks>
    public sealed class SalesAdjustment : FENSALIX.Framework.XmlVersionConvertableBase
    {
        /// <summary>
        /// Gets the unique identification number of this sales adjustment.
        /// </summary>
        public int ID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the unique identification number of the repair order to which this sales adjustment applies.
        /// </summary>
        public Int64 RepairOrderID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the account to which the sales adjustment is debiting the amount.
        /// </summary>
        public Account FromAccount
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the account to which the sales adjustment is crediting the amount.
        /// </summary>
        public Account ToAccount
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the description of the adjustment that should be displayed on 
        /// the line item for the debit account.
        /// </summary>
        public string FromLineItemDescription
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the description of the adjustment that should be displayed on 
        /// the line item for the credit account.
        /// </summary>
        public string ToLineItemDescription
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the amount of the sales adjustment.
        /// </summary>
        /// <value>A value between -999,999.99 and 999,999.99 (NOTE: value is unsigned).</value>
        public decimal Amount
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the date and time of when this sales adjustment was created.
        /// </summary>
        public DateTime CreatedDateTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a value indicating if the sales adjustment can be deleted.
        /// </summary>
        public bool IsDeletable
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the unique element name that is appropriate to use as the root element for
        /// this class if it has to stand-alone in an XML representation.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Overriden to read this instance as XML from the specified <c>XmlReader</c> and with version control.
        /// </summary>
        /// <param name="xmlReader"><c>XmlReader</c> to read this instance from.</param>
        /// <param name="versionNumber">The version number of XML structure to use.</param>
        /// <exception cref="InvalidXmlException"><paramref name="versionNumber"/> is invalid.</exception>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            this.ID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ID);
            this.RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            // Both accounts are read by the account utility using their own root elements, so the
            // from account must come before the to account.
            this.FromAccount = AccountXmlUtility.Read(
                xmlReader, versionNumber);
            this.ToAccount = AccountXmlUtility.Read(
                xmlReader, versionNumber);
            // Amount is read as decimal; the range stated for Amount is not checked here.
            this.Amount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.Amount);
            this.CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
            this.IsDeletable = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsDeletable);
            // The line item descriptions come last in the XML, even though they appear earlier
            // among the properties.
            this.FromLineItemDescription = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.FromLineItemDescription);
            this.ToLineItemDescription = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ToLineItemDescription);
        }

        /// <summary>
        /// Overriden to write this instance as XML to the specified 
        /// <c>XmlWriter</c> without version control, writing the complete structure.
        /// </summary>
        /// <param name="xmlWriter"><c>XmlWriter</c> to write this instance to.</param>
        /// <param name="versionNumber">The version number of XML structure to use.</param>
        /// <exception cref="InvalidXmlException"><paramref name="versionNumber"/> is invalid.</exception>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, this.ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, this.RepairOrderID);
            // Both accounts must be non-null; writing calls straight into them.
            this.FromAccount.WriteFullXml(xmlWriter, versionNumber);
            this.ToAccount.WriteFullXml(xmlWriter, versionNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Amount, this.Amount);
            // CreatedDateTime is not nullable, so it is always written.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, this.CreatedDateTime);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsDeletable, this.IsDeletable);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FromLineItemDescription, this.FromLineItemDescription);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ToLineItemDescription, this.ToLineItemDescription);
        }


        private static class XmlTag
        {
            internal const string Root = "salesAdjustment";
            internal const string ID = "id";
            internal const string RepairOrderID = "repairOrderID";
            internal const string Amount = "amount";
            internal const string CreatedDateTime = "createdDateTime";
            internal const string IsDeletable = "isDeletable";
            internal const string FromLineItemDescription = "fromLineItemDescription";
            internal const string ToLineItemDescription = "toLineItemDescription";
        }
    }

}
