/*
 * Holds an insurance policy's number, extension, notes, agent, underwriter, adjuster and
 * expiration date, and converts it to and from XML through the XmlVersionConvertableBase hooks.
 * Six string setters pass the incoming value through StringUtility.GetTrimmedString and
 * Asserter.AssertIsValidString before storing it. CoverageCode, Adjuster, AgentPhone and
 * ExpirationDate are plain auto-properties with no check. ReadXml assigns through the same
 * setters, so values read from XML get the same handling as values set in code. The agent phone is
 * written only for version 3 and later, and it is read only when the reader is on its tag.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class InsurancePolicy : XmlVersionConvertableBase
    {
        /// <summary>
        /// Backing fields for the checked string properties; each is assigned only inside its own
        /// setter, so it always holds the processed value, never the raw input.
        /// </summary>
        string _number;
        string _numberExt;
        string _policyNotes;
        string _agentName;
        string _coverageNotes;
        string _underwritingCompany;

        public string Number
        {
            get { return _number; }
            set
            {
                // The value returned by StringUtility.GetTrimmedString, not the raw input, is both
                // checked and stored.
                var trimmedValue = StringUtility.GetTrimmedString(value);
                // Number passes bounds 0 and 25. The other checked setters keep the same lower
                // bound and flag but pass their own upper bound: 3 for NumberExt, 1000 for both
                // notes fields, 70 for AgentName and 25 for UnderwritingCompany.
                Asserter.AssertIsValidString("Number", trimmedValue, 0, 25, true);
                _number = trimmedValue;
            }
        }
        public string NumberExt
        {
            get { return _numberExt; }
            set
            {
                var trimmedValue = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("NumberExt", trimmedValue, 0, 3, true);
                _numberExt = trimmedValue;
            }
        }
        public string PolicyNotes
        {
            get { return _policyNotes; }
            set
            {
                var trimmedValue = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("PolicyNotes", trimmedValue, 0, 1000, true);
                _policyNotes = trimmedValue;
            }
        }
        /// <summary>
        /// Unlike its neighbours, CoverageCode is neither trimmed nor checked, so any string,
        /// including null, is stored as given; the same holds for Adjuster.
        /// </summary>
        public string CoverageCode { get; set; }
        public string CoverageNotes
        {
            get { return _coverageNotes; }
            set
            {
                var trimmedValue = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("CoverageNotes", trimmedValue, 0, 1000, true);
                _coverageNotes = trimmedValue;
            }
        }
        public string AgentName
        {
            get { return _agentName; }
            set
            {
                var trimmedValue = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("AgentName", trimmedValue, 0, 70, true);
                _agentName = trimmedValue;
            }
        }
        /// <summary>
        /// AgentPhone is null unless it is set in code or read from XML, and WriteXml skips it
        /// while it is null.
        /// </summary>
        public ContactPhone AgentPhone { get; set; }
        public string UnderwritingCompany
        {
            get { return _underwritingCompany; }
            set
            {
                var trimmedValue = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("UnderwritingCompany", trimmedValue, 0, 25, true);
                _underwritingCompany = trimmedValue;
            }
        }
        public string Adjuster { get; set; }
        public DateTime? ExpirationDate { get; set; }

        #region XML Serialization

        /// <summary>
        /// Element names shared by ReadXml and WriteXml, so renaming one changes the XML format in
        /// both directions.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "insurancePolicy";
            public const string Number = "number";
            public const string NumberExt = "numberExt";
            public const string PolicyNotes = "policyNotes";
            public const string AgentName = "agentName";
            public const string CoverageCode = "coverageCode";
            public const string CoverageNotes = "coverageNotes";
            public const string UnderwritingCompany = "underwritingCompany";
            public const string Adjuster = "adjuster";
            public const string ExpirationDate = "expirationDate";
        }

        /// <summary>
        /// Static access to the same root tag that XmlTagRoot returns, so callers can compare
        /// element names without an instance.
        /// </summary>
        public static string XmlRoot
        {
            get { return XmlTag.Root; }
        }
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        /// <summary>
        /// Reads the elements in the order WriteXml writes them. The versionNumber is not consulted
        /// here, so the agent phone is picked up whenever the reader is on its tag, whatever the
        /// version.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Assigning through the properties applies the trimming and the bound checks to values
            // read from XML as well.
            Number = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Number);
            NumberExt = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.NumberExt);
            PolicyNotes = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.PolicyNotes);
            AgentName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.AgentName);
            CoverageCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CoverageCode);
            CoverageNotes = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CoverageNotes);
            UnderwritingCompany = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.UnderwritingCompany);
            Adjuster = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Adjuster);
            ExpirationDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ExpirationDate);
            // If the next element is not a contact phone, as in output written below version 3 or
            // with no phone, AgentPhone keeps its current value: null on a new instance.
            if (xmlReader.Name == ContactPhone.XmlRootTag)
            {
                AgentPhone = new ContactPhone();
                AgentPhone.ReadFullXml(xmlReader);
            }
        }
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Number, Number);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NumberExt, NumberExt);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PolicyNotes, PolicyNotes);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AgentName, AgentName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CoverageCode, CoverageCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CoverageNotes, CoverageNotes);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.UnderwritingCompany, UnderwritingCompany);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Adjuster, Adjuster);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ExpirationDate, ExpirationDate, XmlDateTimeSerializationMode.Unspecified);
            // Version 3 is the first to carry the agent phone. For version 2, or when the phone is
            // null, the element is left out and ReadXml's tag check finds no phone.
            if (AgentPhone != null && versionNumber >= 3)
            {
                AgentPhone.WriteFullXml(xmlWriter);
            }
        }

        #endregion
    }
}
