/*
 * Reports the result of a worker action and, when one applies, an employee ID. Both are serialized
 * to and from XML as a required actionResult element followed by an optional employeeID element.
 */
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT9220Response : XmlConvertableBase
    {
        private WorkerActionResult _actionResult;
        private int? _employeeID;

        /// <summary>
        /// Leaves ActionResult at the enum's default value and EmployeeID null until ReadXml fills
        /// them.
        /// </summary>
        public MT9220Response()
        {

        }

        /// <summary>
        /// Used when no employee ID applies, so EmployeeID stays null.
        /// </summary>
        public MT9220Response(WorkerActionResult actionResult)
        {
            _actionResult = actionResult;
            _employeeID = null;
        }

        public MT9220Response(WorkerActionResult actionResult, int employeeID)
        {
            _actionResult = actionResult;
            _employeeID = employeeID;
        }

        public WorkerActionResult ActionResult
        {
            get { return _actionResult; }
        }

        public int? EmployeeID
        {
            get
            {
                return _employeeID;
            }
        }

        #region XML Methods

        private sealed class XmlTag
        {
            public const string Root = "mt9220Response";
            public const string ActionResult = "actionResult";
            public const string EmployeeID = "employeeID";
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // The action result travels as its integer enum value: WriteXml casts it to int, and
            // this call maps the number back to WorkerActionResult. The optional ID reads as null
            // when its element is absent.
            _actionResult = XmlUtility.ReadRequiredElementAsEnumID<WorkerActionResult>(xmlReader, XmlTag.ActionResult);
            _employeeID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.EmployeeID);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ActionResult, (int)_actionResult);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EmployeeID, this._employeeID);
        }

        #endregion

    }
}
