/*
 * Holds data for assigning labor on a credit memo: the next credit memo number, the assignable
 * workers split into employees and teams, and an optional repair order. The constructor takes the
 * workers as one mixed sequence and sorts them into the two typed lists, which are what gets
 * serialized. GetAssignableWorkers joins the lists back into one. The wire order is number,
 * employees, teams, then the repair order if present, and ReadXml and WriteXml must keep that
 * order in step.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1505Response : XmlVersionConvertableBase
    {
        private RepairOrder _repairOrder;
        private int _nextCreditMemoNumber;
        private List<EmployeeLaborResource> _assignableEmployees;
        private List<TeamLaborResource> _assignableTeams;

        public MT1505Response()
        {
        }

        /// <summary>
        /// Each worker is sorted by its runtime type, and an is check also matches subclasses, so a
        /// type derived from EmployeeLaborResource lands in the employee list. A null
        /// assignableWorkers makes the foreach throw. For example, workers E1, T1, E2 give
        /// employees E1, E2 and teams T1.
        /// </summary>
        public MT1505Response(RepairOrder repairOrder, int nextCreditMemoNumber, IEnumerable<ILaborAssignable> assignableWorkers)
        {
            RepairOrder = repairOrder;
            NextCreditMemoNumber = nextCreditMemoNumber;

            _assignableEmployees = new List<EmployeeLaborResource>();
            _assignableTeams = new List<TeamLaborResource>();
            foreach (ILaborAssignable laborAssignable in assignableWorkers)
            {
                if (laborAssignable is EmployeeLaborResource)
                {
                    _assignableEmployees.Add((EmployeeLaborResource)laborAssignable);
                }
                else if (laborAssignable is TeamLaborResource)
                {
                    _assignableTeams.Add((TeamLaborResource)laborAssignable);
                }
                else
                {
                    // An ILaborAssignable that is neither kind fits neither typed list, so
                    // construction stops with an exception instead of dropping it.
                    throw new FENSALIXException("PROGRAMMING ERROR: Unhandled ILaborAssignable type detected.");
                }
            }
        }

        #region properties
        public int NextCreditMemoNumber
        {
            get{ return _nextCreditMemoNumber; }
            private set
            {
                Asserter.AssertIsNotNull("CreditMemoNumber",value);
                _nextCreditMemoNumber = value;
            }
        }

        public RepairOrder RepairOrder
        {
            get{ return _repairOrder; }
            private set
            {
                Asserter.AssertIsNotNull("RepairOrder",value);
                _repairOrder = value;
            }
        }
        
        
        /// <summary>
        /// Method that will build a list if the two workers lists are not null.
        /// </summary>
        public List<ILaborAssignable> GetAssignableWorkers()
        {
            // Both lists must already be set, by the full constructor, ReadXml or the setters,
            // because ToArray is called on each; the parameterless constructor leaves them null.
            // Employees come before teams, so input E1, T1, E2 from the constructor comes back as
            // E1, E2, T1.
            List<ILaborAssignable> workers = new List<ILaborAssignable>();
            workers.AddRange(_assignableEmployees.ToArray());
            workers.AddRange(_assignableTeams.ToArray());
            return workers;
        }

        /// <summary>
        /// Public setters let callers replace either list; WriteXml asserts that each is non-null
        /// before writing it.
        /// </summary>
        public List<EmployeeLaborResource> AssignableEmployees
        {
            get{ return _assignableEmployees; }
            set{ _assignableEmployees = value; }
        }
        public List<TeamLaborResource> AssignableTeams
        {
            get{ return _assignableTeams; }
            set{ _assignableTeams = value; }
        }

        #endregion

        #region RESPONSE

        #region XML Serializable
        #region IXmlConvertable Members
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            _nextCreditMemoNumber = xmlReader.ReadRequiredElementAsInt32(XmlTag.NextCreditMemoNumber);

            // The property setter and the _assignableEmployees field refer to the same new list,
            // which the converter then fills from the elements under the assignableEmployees tag.
            AssignableEmployees = new List<EmployeeLaborResource>();
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, _assignableEmployees,
                                                      XmlTag.AssignableEmployees);

            AssignableTeams = new List<TeamLaborResource>();
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, AssignableTeams,XmlTag.AssignableTeams);
            
            // NOTE: This is optional, as we may not have a RO if we are building a credit memo for the first time to attach one only.
            if (xmlReader.Name == RepairOrder.XmlRootTag)
            {
                _repairOrder = new RepairOrder();
                _repairOrder.ReadFullXml(xmlReader, versionNumber);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteRequiredElement(XmlTag.NextCreditMemoNumber, _nextCreditMemoNumber);
            
            Asserter.AssertIsNotNull("AssignableEmployees", AssignableEmployees);
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, AssignableEmployees, XmlTag.AssignableEmployees);
            
            Asserter.AssertIsNotNull("AssignableTeams", AssignableTeams);
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, AssignableTeams, XmlTag.AssignableTeams);

            // The repair order goes last and only when it is set, matching the name check ReadXml
            // makes after reading the teams list.
            if (_repairOrder != null)
            {
                _repairOrder.WriteFullXml(xmlWriter, versionNumber);
            }
        }
        #endregion
        #endregion

        private static class XmlTag
        {
            public const string Root = "mt1505Response";
            public const string NextCreditMemoNumber = "nextCreditMemoNumber";
            public const string AssignableEmployees = "assignableEmployees";
            public const string AssignableTeams = "assignableTeams";
        }

        #endregion
    }
}
