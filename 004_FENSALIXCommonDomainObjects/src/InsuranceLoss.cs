using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents insurance loss data.
    /// </summary>
    public class InsuranceLoss : XmlVersionConvertableBase
    {
        private string _stateCode;

        /// <summary>Gets or sets the notes.</summary>
        /// <value>The notes.</value>
        public string Notes { get; set; }

        /// <summary>Gets or sets the reported date.</summary>
        /// <value>The reported date.</value>
        public DateTime? ReportedDate { get; set; }

        /// <summary>Gets or sets the type of loss.  FENSALIX V2 reqauires a 2 character code</summary>
        /// <value>The type of loss.</value>
        public string TypeOfLoss { get; set; }

        /// <summary>Gets or sets the assignment type of loss.</summary>
        /// <value>The assignment type of loss.</value>
        public string AssignmentTypeOfLoss { get; set; }

        /// <summary>Gets or sets the loss date time.</summary>
        /// <value>The loss date time.</value>
        public DateTime? LossDateTime { get; set; }

        /// <summary>Gets or sets the state code.</summary>
        /// <value>The state code.</value>
        public string StateCode
        {
            get { return _stateCode; }
            set
            {
                // The code is trimmed before its length check, so " TX " is stored as "TX".
                string newValue = StringUtility.GetTrimmedString(value);
                const int MaxCodeLength = 2;
                // At most two characters are allowed after trimming. Null or empty is accepted,
                // and a longer code fails the assertion.
                Asserter.AssertIsValidString("StateCode", newValue, 0, MaxCodeLength, true);
                _stateCode = newValue;
            }
        }

        /// <summary>Gets or sets the injuries exist.</summary>
        /// <value>The injuries exist.</value>
        public bool? InjuriesExist { get; set; }

        /// <summary>Gets or sets the catastrophe code.</summary>
        /// <value>The catastrophe code.</value>
        public string CatastropheCode { get; set; }

        /// <summary>Gets or sets the catastrophe description.</summary>
        /// <value>The catastrophe description.</value>
        public string CatastropheDescription { get; set; }

        /// <summary>Gets or sets a value indicating whether [dont serialize loss date time zone].</summary>
        /// <value>
        ///     <c>true</c> if [dont serialize loss date time zone]; otherwise, <c>false</c>.
        /// </value>
        public bool DontSerializeLossDateTimeZone { get; set; }

        #region Version Xml

        private static class XmlTag
        {
            public const string Root = "insuranceLoss";
            public const string Notes = "notes";
            public const string ReportedDate = "reportedDate";
            public const string TypeOfLoss = "typeOfLoss";
            public const string AssignmentTypeOfLoss = "assignmentTypeOfLoss";
            public const string LossDateTime = "lossDateTime";
            public const string StateCode = "stateCode";
            public const string InjuriesExist = "injuriesExist";
            public const string CatastropheCode = "catastropheCode";
            public const string CatastropheDescription = "catastropheDescription";
        }

        /// <summary>Gets the XML root tag.</summary>
        /// <value>The XML root tag.</value>        
        public static string XmlRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>Gets the XML tag root.</summary>
        /// <value>The XML tag root.</value>        
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>Reads the complete XML.</summary>
        /// <param name="xmlReader">The XML reader.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The elements are read in the same order WriteXml writes them. Elements that are
            // version-gated on write are still read as optional here.
            Notes = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Notes);
            ReportedDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ReportedDate);
            TypeOfLoss = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.TypeOfLoss);
            AssignmentTypeOfLoss = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.AssignmentTypeOfLoss);
            LossDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.LossDateTime);
            // The code goes through the StateCode setter, so a value longer than two characters in
            // the XML fails the assertion during the read.
            StateCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.StateCode);
            InjuriesExist = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.InjuriesExist);
            CatastropheCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CatastropheCode);
            CatastropheDescription = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CatastropheDescription);
        }

        /// <summary>Writes the complete XML.</summary>
        /// <param name="xmlWriter">The XML writer.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Notes, Notes);
            // The reported date is always written without time zone information.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ReportedDate, ReportedDate, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TypeOfLoss, TypeOfLoss);
            // This element is written only for document version 4 or later.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.AssignmentTypeOfLoss, versionNumber, 4, AssignmentTypeOfLoss);
            // The loss time is written with the local offset unless DontSerializeLossDateTimeZone
            // is set, in which case no zone is written. The flag itself is never serialized, so it
            // has to be set again before each write.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LossDateTime, LossDateTime, DontSerializeLossDateTimeZone ? XmlDateTimeSerializationMode.Unspecified : XmlDateTimeSerializationMode.Local);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.StateCode, StateCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InjuriesExist, InjuriesExist);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CatastropheCode, CatastropheCode);
            // The catastrophe description is written only for document version 14 or later. The
            // catastrophe code has no version gate.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.CatastropheDescription, versionNumber, 14, CatastropheDescription);
        }
        #endregion
    }
}
