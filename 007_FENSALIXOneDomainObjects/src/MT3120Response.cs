using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Result of the SaveAccountingGroup method 
    /// </summary>
    public sealed class MT3120Response : XmlConvertableBase
    {
        #region Constructors

        /// <summary>
        /// Init Constructor
        /// </summary>
        public MT3120Response()
        {
        }

        /// <summary>
        /// Constructor for MT3120Response.  Sets the <see cref="ActionResult"/> property.
        /// </summary>
        /// <param name="actionResult">The result of the save operation.</param>
        public MT3120Response(ActionResult actionResult)
        {
            // This response has no group id, so the optional element is left out when written.
            _actionResult = actionResult;
            _accountingGroupID = null;
        }

        /// <summary>
        /// Constructor for MT3120Response.  Sets the <see cref="ActionResult"/> and <see cref="AccountingGroupID"/> properties.
        /// </summary>
        /// <param name="actionResult">The result of the save operation.</param>
        /// <param name="accountingGroupID">The id of the new/saved accounting group.</param>
        public MT3120Response(ActionResult actionResult, int accountingGroupID)
        {
            _actionResult = actionResult;
            _accountingGroupID = accountingGroupID;
        }

        #endregion

        #region Private Members

        /// <summary>
        /// The constructors set the fields directly because the properties have no setters. This
        /// class has no null checks, unlike the versioned responses.
        /// </summary>
        private ActionResult _actionResult;
        private int? _accountingGroupID;

        #endregion

        #region Accessors

        /// <summary>
        /// The result of the save operation
        /// </summary>
        public ActionResult ActionResult
        {
            get { return _actionResult; }
        }

        /// <summary>
        /// The id of the new/saved accounting group.  This property may be null.
        /// </summary>
        public int? AccountingGroupID
        {
            get { return _accountingGroupID; }
        }

        #endregion

        #region IXmlConvertable Members

        /// <summary>
        /// Gets the XmlTag for the root element.
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Reads the XML.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The result must be present. The group id may be missing, and then it reads back as
            // null.
            _actionResult = XmlUtility.ReadRequiredElementAsEnumID<ActionResult>(xmlReader, XmlTag.ActionResult);
            _accountingGroupID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.AccountingGroupID);
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The enum is written as its integer value so ReadRequiredElementAsEnumID can turn it
            // back into the enum.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ActionResult, (int)_actionResult);
            // When the id is null, this writes no element at all, so ReadOptionalElementAsInt32
            // gets null again.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AccountingGroupID, _accountingGroupID);
        }

        #endregion

        #region private class XmlTag
        /// <summary>
        /// Contains constants for xml tags
        /// </summary>
        private sealed class XmlTag
        {
            public const string Root = "mt3120Response";
            public const string ActionResult = "actionResult";
            public const string AccountingGroupID = "accountingGroupID";
        }
        #endregion
    }
}
