/*
 * Represents a team that labor can be assigned to, extending AbstractWorker with a description, a
 * guarantee amount, its member workers, a default wage pay type and direct pay accounts. ReadXml
 * and WriteXml let AbstractWorker handle its elements first, then process this type's elements in
 * one shared order. XmlRoot names the same element as XmlTag.Root, which LaborAssignment uses to
 * recognize a team when it reads an assignment.
 */
#region

using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

#endregion

namespace FENSALIX.Common.DomainObjects
{
    public sealed class TeamLaborResource : AbstractWorker, ILaborAssignable
    {
        private string _description;
        private decimal _guaranteeAmount;
        /// <summary>
        /// _members and _assignableAccounts start as empty lists so their getters do not return
        /// null before a read; ReadXml replaces both with new lists.
        /// </summary>
        private List<TeamWorker> _members = new List<TeamWorker>();
        private WagePayType _assignableWagePayType;
        private List<DirectPayEntry> _assignableAccounts = new List<DirectPayEntry>();

        #region Constructor

        public TeamLaborResource()
        {
        }

        /// <summary>
        /// Passes AbstractWorkerType.Team to the base, as opposed to the Worker type that
        /// EmployeeLaborResource passes.
        /// </summary>
        public TeamLaborResource(int id, string displayName)
            :
            base(id, AbstractWorkerType.Team, displayName)
        {
        }

        #endregion

        #region Public Properties

        public string DisplayName
        {
            get { return WorkerName; }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                // Checked with bounds 0 and 100; ReadXml assigns through this setter, so read
                // values get the same check.
                Asserter.AssertIsValidString("Description", value, 0, 100, true);
                _description = value;
            }
        }

        public decimal GuaranteeAmount
        {
            get { return _guaranteeAmount; }
            set { _guaranteeAmount = value; }
        }

        /// <summary>
        /// Returns the live list, so callers can change membership directly, but a later ReadXml
        /// swaps in a new list that earlier references won't see.
        /// </summary>
        public List<TeamWorker> Members
        {
            get { return _members; }
        }

        public WagePayType AssignableWagePayType
        {
            get { return _assignableWagePayType; }
            set { _assignableWagePayType = value; }
        }

        public List<DirectPayEntry> AssignableAccounts
        {
            get { return _assignableAccounts; }
        }

        public AbstractWorker AbstractWorker
        {
            // Returns the instance itself, so ILaborAssignable callers can reach the
            // AbstractWorker members.
            get { return this; }
        }

        public static string XmlRoot
        {
            get { return "teamLaborResource"; }
        }

        #endregion

        #region Protected Methods

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        #endregion

        /// <summary>
        /// This method assumes that the appropriate root start tag has been consumed.
        /// It will read nested child items until it reaches the end tag of the root.
        /// </summary>
        /// <param name="xmlReader">An instance opened on an XML stream.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Base elements come first; the order after that mirrors WriteXml, because elements
            // are consumed in sequence.
            base.ReadXml(xmlReader, versionNumber);

            Description = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Description);
            AssignableWagePayType = XmlUtility.ReadRequiredElementAsEnumName<WagePayType>(xmlReader, XmlTag.AssignableWagePayType);
            GuaranteeAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.GuaranteeAmount);

            // Fresh lists keep a reused instance from mixing old members or accounts with the ones
            // just read.
            _members = new List<TeamWorker>();
            CollectionXmlConverter.ReadFullXml(xmlReader, _members, XmlTag.Members);

            _assignableAccounts = new List<DirectPayEntry>();
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, _assignableAccounts, XmlTag.AssignableAccounts);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Description, Description);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AssignableWagePayType, AssignableWagePayType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.GuaranteeAmount, GuaranteeAmount);

            // Both lists are required on write even when they are empty.
            Asserter.AssertIsNotNull("Members", _members);
            CollectionXmlConverter.WriteFullXml(xmlWriter, _members, XmlTag.Members);

            Asserter.AssertIsNotNull("AssignableAccounts", _assignableAccounts);
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, _assignableAccounts, XmlTag.AssignableAccounts);
        }

        #region XmlTag Class

        private static class XmlTag
        {
            public const string Root = "teamLaborResource";
            public const string Description = "description";
            public const string AssignableWagePayType = "wagePayType";
            public const string GuaranteeAmount = "guaranteeAmount";
            public const string AssignableAccounts = "assignableAccounts";
            public const string Members = "members";
        }

        #endregion
    }
}
