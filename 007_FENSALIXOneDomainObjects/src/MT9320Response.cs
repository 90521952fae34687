using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Result of the SaveTeam method 
    /// </summary>
    public sealed class MT9320Response : XmlConvertableBase
    {
        #region Constructors

        /// <summary>
        /// Initate constructor 
        /// </summary>
        public MT9320Response()
        {}

        /// <summary>
        /// Constructor for MT9320Response.  Sets the <see cref="ActionResult"/> property.
        /// </summary>
        /// <param name="actionResult">The result of the save operation.</param>
        public MT9320Response(ActionResult actionResult)
        {
            _actionResult = actionResult;
            // This response has no team id, so the optional element is left out when written.
            _teamID = null;
        }

        /// <summary>
        /// Constructor for MT9320Response.  Sets the <see cref="ActionResult"/> and <see cref="TeamID"/> properties.
        /// </summary>
        /// <param name="actionResult">The result of the save operation.</param>
        /// <param name="teamID">The id of the new/saved team.</param>
        public MT9320Response(ActionResult actionResult, int teamID)
        {
            _actionResult = actionResult;
            _teamID = teamID;
        }

        #endregion

        #region Private Members

        private ActionResult _actionResult;
        private int? _teamID;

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
        /// The id of the new/saved team.  This property may be null.
        /// </summary>
        public int? TeamID
        {
            get { return _teamID; }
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
            // The result is required. A missing team id reads back as null.
            _actionResult = XmlUtility.ReadRequiredElementAsEnumID<ActionResult>(xmlReader, XmlTag.ActionResult);
            _teamID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.TeamID);
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The enum is written as its integer value so ReadRequiredElementAsEnumID can turn it
            // back into the enum.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ActionResult, (int) _actionResult);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TeamID, _teamID);
        }

        #endregion

        #region private class XmlTag
        /// <summary>
        /// Contains constants for xml tags
        /// </summary>
        private sealed class XmlTag
        {
            public const string Root = "mt9320Response";
            public const string ActionResult = "actionResult";
            public const string TeamID = "teamID";
        }
        #endregion
    }
}
