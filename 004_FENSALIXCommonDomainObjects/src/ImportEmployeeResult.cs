namespace FENSALIX.Common.DomainObjects
{
	using System;
	using System.Xml;

	using FENSALIX.Framework;
	using FENSALIX.Framework.Xml;
	using FENSALIX.Framework.Tracing;

    /// <summary>
    /// One row reporting what an employee import did for a single employee; every field is required
    /// in the XML.
    /// </summary>
    public sealed class ImportEmployeeResult : XmlConvertableBase
    {
        #region XmlTag private nested class definition...

        private class XmlTag
        {
            public const String Root = "importEmployeeResult";
            public const String EmployeeID = "employeeID";
            public const String Action = "action";
            public const String Active = "active";
            public const String LastName = "lastName";
            public const String FirstName = "firstName";
            public const String PayrollLocationID = "payrollLocationID";
        }

        #endregion

        #region Members and Properties

        /// <summary>
        /// <para>
        /// Gets or sets the imported employee's ID.
        /// </para>
        /// </summary>
        public String EmployeeID { get; set; }

        /// <summary>
        /// <para>
        /// Gets or sets the action taken for the imported employee.
        /// </para>
        /// </summary>
        public String Action { get; set; }

        /// <summary>
        /// <para>
        /// Gets or sets whether the imported employee is active.
        /// </para>
        /// </summary>
        public Boolean Active { get; set; }

        /// <summary>
        /// <para>
        /// Gets or sets the imported employee's last name.
        /// </para>
        /// </summary>
        public String LastName { get; set; }

        /// <summary>
        /// <para>
        /// Gets or sets the imported employee's first name.
        /// </para>
        /// </summary>
        public String FirstName { get; set; }

        /// <summary>
        /// <para>
        /// Gets or sets the imported employee's payroll location ID.
        /// </para>
        /// </summary>
        public Int32 PayrollLocationID { get; set; }

        #endregion

        #region XmlSerializable Members

        /// <summary>
        /// Xml root node tag.
        /// </summary>
        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Copies the data from the given XML node into this instance.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            // All six elements are required and read in the order WriteXml writes them; a missing
            // or reordered element fails the read.
            EmployeeID = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.EmployeeID);
            Action = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Action);
            // Active and PayrollLocationID are value types, so they always serialize, false or 0
            // included.
            Active = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.Active);
            LastName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.LastName);
            FirstName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.FirstName);
            PayrollLocationID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.PayrollLocationID);
        }

        /// <summary>
        /// Writes the xml representation of this instance.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EmployeeID, EmployeeID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Action, Action);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Active, Active);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LastName, LastName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FirstName, FirstName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayrollLocationID, PayrollLocationID);
        }

        #endregion
    }
}
