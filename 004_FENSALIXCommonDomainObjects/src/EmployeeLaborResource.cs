/*
 * Represents one individual worker that labor can be assigned to, extending AbstractWorker with
 * contact details, a job title, an email address, a default wage pay type and a list of direct pay
 * accounts. ReadXml and WriteXml first let the base class handle its own elements, then process
 * this type's elements in one fixed order, so the two methods must change together. The static
 * XmlRoot gives the same name as XmlTag.Root, which LaborAssignment compares against when it
 * decides which worker type to construct while reading.
 */
#region

using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

#endregion

namespace FENSALIX.Common.DomainObjects
{
    public sealed class EmployeeLaborResource : AbstractWorker, ILaborAssignable
    {
        private string _email;
        private string _jobTitle;
        private WagePayType _assignableWagePayType;
        /// <summary>
        /// Starts as an empty list so the getter does not return null before any read. ReadXml
        /// swaps in a fresh list rather than clearing this one, so a reference taken from
        /// AssignableAccounts before a read no longer tracks the object afterwards.
        /// </summary>
        private List<DirectPayEntry> _assignableAccounts = new List<DirectPayEntry>();
        /// <summary>
        /// Name, PhoneNumbers and Address are readonly, so ReadXml fills these same instances in
        /// place instead of replacing them.
        /// </summary>
        public readonly ContactName Name = new ContactName();
        public readonly List<ContactPhone> PhoneNumbers = new List<ContactPhone>();
        public readonly ContactAddress Address = new ContactAddress();

        #region Constructor

        public EmployeeLaborResource()
        {
        }

        /// <summary>
        /// Passes AbstractWorkerType.Worker to the base, as opposed to the Team type that
        /// TeamLaborResource passes.
        /// </summary>
        public EmployeeLaborResource(int id, string displayName)
            :
            base(id, AbstractWorkerType.Worker, displayName)
        {
        }

        #endregion

        #region Public Properties

        public string DisplayName
        {
            get { return WorkerName; }
        }

        public WagePayType AssignableWagePayType
        {
            get { return _assignableWagePayType; }
            set { _assignableWagePayType = value; }
        }

        public string JobTitle
        {
            get { return _jobTitle; }
            set
            {
                // Checked with bounds 0 and 50 before being stored; ReadXml assigns through this
                // setter, so values read from XML get the same check.
                Asserter.AssertIsValidString("JobTitle", value, 0, 50, true);
                _jobTitle = value;
            }
        }

        public string Email
        {
            get { return _email; }
            set
            {
                // Same check as JobTitle, with an upper bound of 128.
                Asserter.AssertIsValidString("Email", value, 0, 128, true);
                _email = value;
            }
        }

        public List<DirectPayEntry> AssignableAccounts
        {
            get { return _assignableAccounts; }
        }

        public AbstractWorker AbstractWorker
        {
            // Returns the instance itself, so code holding only the ILaborAssignable view can
            // reach the AbstractWorker members.
            get { return this; }
        }

        public static string XmlRoot
        {
            // Matches the root name that XmlTagRoot reports through XmlTag.Root;
            // LaborAssignment.ReadXml relies on the two agreeing.
            get { return "employeeLaborResource"; } 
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
            // Base elements come first, and the order below mirrors WriteXml, because the reader
            // consumes elements in sequence.
            base.ReadXml(xmlReader, versionNumber);

            AssignableWagePayType = XmlUtility.ReadRequiredElementAsEnumName<WagePayType>(xmlReader, XmlTag.AssignableWagePayType);
            Email = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Email);
            JobTitle = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.JobTitle);

            Name.ReadXml(xmlReader);
            CollectionXmlConverter.ReadFullXml(xmlReader, PhoneNumbers, XmlTag.PhoneNumbers);
            Address.ReadXml(xmlReader);

            // A new list replaces any accounts already held, so reading into a reused instance
            // does not mix in old entries.
            _assignableAccounts = new List<DirectPayEntry>();
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, _assignableAccounts, XmlTag.AssignableAccounts);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AssignableWagePayType, AssignableWagePayType);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Email, Email);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.JobTitle, JobTitle);

            Name.WriteXml(xmlWriter);
            CollectionXmlConverter.WriteFullXml(xmlWriter, PhoneNumbers, XmlTag.PhoneNumbers);
            Address.WriteXml(xmlWriter);

            // The list is required on write even though it may be empty.
            Asserter.AssertIsNotNull("AssignableAccounts", _assignableAccounts);
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, _assignableAccounts, XmlTag.AssignableAccounts);
        }

        #region XmlTag Class

        private static class XmlTag
        {
            public const string Root = "employeeLaborResource";

            public const string AssignableWagePayType = "wagePayType";
            public const string Email = "email";
            public const string JobTitle = "jobTitle";
            public const string PhoneNumbers = "phoneNumbers";
            public const string AssignableAccounts = "assignableAccounts";
        }

        #endregion
    }
}
