/*
 * Holds the result of committing a credit memo and, in the full shape, a repair order, the
 * assignable workers split into employees and teams, and the next credit memo number. The full
 * constructor sorts a mixed worker sequence into the two typed lists, and AssignableWorkers joins
 * them back. On the wire the commit result always comes first. The other parts follow only when a
 * repair order exists, in the order repair order, employees, teams, number. ReadXml detects the
 * full shape from the element name after the commit result, and WriteXml from whether _repairOrder
 * is null.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;


namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1515Response : XmlVersionConvertableBase
    {
        private RepairOrder _repairOrder;
        private CommitCreditMemoResult _commitCreditMemoResult;
        private List<EmployeeLaborResource> _assignableEmployees;
        private List<TeamLaborResource> _assignableTeams;
        private int? _nextCreditMemoNumber = null;

        public MT1515Response()
        {
        }

        /// <summary>
        /// Result-only shape. The repair order, both lists and the number stay null, so WriteXml
        /// writes only the commit result, and AssignableWorkers must not be read on this instance.
        /// </summary>
        public MT1515Response(CommitCreditMemoResult commitCreditMemoResult)
        {
            CommitCreditMemoResult=commitCreditMemoResult;
        }

        public MT1515Response
        (
            CommitCreditMemoResult commitCreditMemoResult,
            RepairOrder repairOrder, 
            IEnumerable<ILaborAssignable> assignableWorkers,
            int nextCreditMemoNumber
        )
        {
            CommitCreditMemoResult=commitCreditMemoResult;
            RepairOrder = repairOrder;
            // The int argument becomes the nullable property, so the full shape always has a
            // number.
            NextCreditMemoNumber = nextCreditMemoNumber;

            _assignableEmployees = new List<EmployeeLaborResource>();
            _assignableTeams = new List<TeamLaborResource>();
            // Workers are sorted by runtime type, and a null sequence makes the foreach throw. For
            // example, E1, T1, E2 give employees E1, E2 and teams T1; a subclass of either type
            // passes its base type's is check.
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
                    // An ILaborAssignable of any other kind fits neither typed list, so
                    // construction stops here.
                    throw new FENSALIXException("PROGRAMMING ERROR: Unhandled ILaborAssignable type detected.");
                }
            }
        }

        public CommitCreditMemoResult CommitCreditMemoResult
        {
            get{ return _commitCreditMemoResult; }
            private set{ _commitCreditMemoResult= value; }
        }

        public RepairOrder RepairOrder
        {
            get{ return _repairOrder; }
            private set{ _repairOrder = value; }
        }

        /// <summary>
        /// Builds a new list on each get, with employees first and then teams, so E1, T1, E2 passed
        /// in comes back as E1, E2, T1. Adding to or removing from the returned list does not
        /// change the stored lists, and both stored lists must be non-null.
        /// </summary>
        public List<ILaborAssignable> AssignableWorkers
        {
            get
            {
                List<ILaborAssignable> workers = new List<ILaborAssignable>();
                workers.AddRange(_assignableEmployees.ToArray());
                workers.AddRange(_assignableTeams.ToArray());
                return workers;
            }
        }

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

        public int? NextCreditMemoNumber
        {
            get{ return _nextCreditMemoNumber; }
            private set{ _nextCreditMemoNumber = value; }
        }

        #region RESPONSE

        #region XML Serializable
        #region IXmlConvertable Members
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // these are required
            _commitCreditMemoResult = new CommitCreditMemoResult();
            _commitCreditMemoResult.ReadFullXml(xmlReader);

            //see what is next for the DO's
            if (xmlReader.Name == RepairOrder.XmlRootTag)
            {
                // these are required
                _repairOrder = new RepairOrder();
                _repairOrder.ReadFullXml(xmlReader, versionNumber);

                // The property and the _assignableEmployees field refer to the same new list,
                // which the converter then fills.
                AssignableEmployees = new List<EmployeeLaborResource>();
                CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, _assignableEmployees,XmlTag.AssignableEmployees);

                AssignableTeams = new List<TeamLaborResource>();
                CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, AssignableTeams, XmlTag.AssignableTeams);

                // Read after both worker lists, the same position WriteXml uses for it.
                _nextCreditMemoNumber = xmlReader.ReadRequiredElementAsInt32(XmlTag.NextCreditMemoNumber);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // these are required
            Asserter.AssertIsNotNull("CommitCreditMemoResult", _commitCreditMemoResult);
            _commitCreditMemoResult.WriteFullXml(xmlWriter);

            //see what is next for the DO's
            if (_repairOrder!= null)
            {
                // these are required
                _repairOrder.WriteFullXml(xmlWriter,versionNumber);

                Asserter.AssertIsNotNull("AssignableEmployees", AssignableEmployees);
                CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, AssignableEmployees,
                                                            XmlTag.AssignableEmployees);

                Asserter.AssertIsNotNull("AssignableTeams", AssignableTeams);
                CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, AssignableTeams, XmlTag.AssignableTeams);

                // The nullable number is passed to an optional-element writer and placed after the
                // teams list, where ReadXml looks for it.
                XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NextCreditMemoNumber,_nextCreditMemoNumber);
            }
        }

        #endregion
        #endregion

        private static class XmlTag
        {
            public const string Root = "mt1515Response";
            public const string AssignableEmployees = "assignableEmployees";
            public const string AssignableTeams = "assignableTeams";
            public const string NextCreditMemoNumber = "nextCreditMemoNumber";
        }

        #endregion
    }
}
