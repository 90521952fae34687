using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Contains a single instance of the team detail Object and a collection of worker Objects.
    /// </summary>
    public class MT9310Response : XmlVersionConvertableBase
    {
        #region Private Members

        /// <summary>
        /// The team and the list are filled in place during ReadXml, so both must exist first. The
        /// parameterless constructor creates them.
        /// </summary>
        private TeamDetail _team;
        private List<WorkerHeader> _employees;

        #endregion

        #region Constructors

        /// <summary>
        /// Initalization constructor for MT9310Response
        /// </summary>
        public MT9310Response()
        {
            // ReadXml calls Team.ReadFullXml on this instance instead of making a new one.
            _team = new TeamDetail();
            _employees = new List<WorkerHeader>();
        }

        /// <summary>
        /// Constructor for MT9310Response
        /// </summary>
        /// <param name="team">Team details.</param>
        /// <param name="employees">Collection of all employees that are on this team.</param>
        public MT9310Response(TeamDetail team,
            IList<WorkerHeader> employees)
        {
            _team = team;
            // The list is copied, so later changes to the caller's list do not reach this
            // response.
            _employees = new List<WorkerHeader>(employees);
        }

        #endregion
        #region Accessors

        /// <summary>
        /// Details about the team.
        /// </summary>
        public TeamDetail Team
        {
            get { return _team; }
        }

        /// <summary>
        /// Collection of all of the employees that are on this team.
        /// </summary>
        public List<WorkerHeader> Employees
        {
            get { return _employees; }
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
        /// <param name="versionNumber">The version number.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // This reads into the existing team and list. An instance built with a null team fails
            // here.
            Team.ReadFullXml(xmlReader, versionNumber);
            CollectionXmlConverter.ReadFullXml<WorkerHeader>(xmlReader, _employees, XmlTag.Employees);
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // The team is written before the employee list, which matches the read order.
            _team.WriteFullXml(xmlWriter, versionNumber);
            CollectionXmlConverter.WriteFullXml<WorkerHeader>(xmlWriter, _employees, XmlTag.Employees);
        }

        #endregion

        #region private class XmlTag
        /// <summary>
        /// Contains constants for xml tags
        /// </summary>
        private class XmlTag
        {
            public const string Root = "mt9310Response";
            public const string Employees = "employees";
        }
        #endregion
    }
}
