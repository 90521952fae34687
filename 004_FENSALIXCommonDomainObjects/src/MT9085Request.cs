/*
 * Carries a repair facility id and a CorrespondenceTemplate as an mt9085Request. WriteXml writes
 * the id element and then passes the writer to the template for its own full XML. ReadXml reads
 * the id, then builds a new template and lets it read itself, so the two must stay in this order.
 * The template setter asserts non-null, and WriteXml asserts again to cover instances made by the
 * default constructor and never read.
 */
using System;
using System.Diagnostics;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

/************************************************************************
Message Type: MT9085

    <mt9085Request>
      <repairFacilityID></repairFacilityID>
      <correspondenceTemplate>
            <correspondenceTemplateID></correspondenceTemplateID>
            <correspondenceTemplateTypeID></correspondenceTemplateTypeID>
            <name></name>
            <description></description>
            <fluentTitle></fluentTitle>
            <isActive></isActive>
            <repairFacilityID></repairFacilityID>
            <correspondenceTemplateVersion>
                <correspondenceTemplateID></correspondenceTemplateID>
                <versionNumber></versionNumber>
                <contents></contents> <!-- base 64 encoded -->
                <fileName></fileName>
                <parameterXmlAsString></parameterXmlAsString>
                <recipientInformation></recipientInformation>
                <commentsRequired></commentsRequired>
                <converterAssemblyName></converterAssemblyName>
                <correspondenceTemplateVersionID></correspondenceTemplateVersionID>
            </correspondenceTemplateVersion>
          </correspondenceTemplate>
    </mt9085Request>
 
***********************************************************************/

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT9085Request : XmlConvertableBase
    {
        public MT9085Request() { }

        // ctor
        public MT9085Request(int repairFacilityID, CorrespondenceTemplate correspondenceTemplate)
        {
            // Goes through the private setter, so a null template is caught here by the assertion
            // rather than at write time.
            RepairFacilityID = repairFacilityID;
            CorrespondenceTemplate = correspondenceTemplate;
        }

        #region Properties
        public int RepairFacilityID { get; private set; }

        /// <summary>
        /// Hidden from the debugger's variable views; the CorrespondenceTemplate property shows the
        /// same value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private CorrespondenceTemplate _correspondenceTemplate;
        public CorrespondenceTemplate CorrespondenceTemplate
        {
            // DebuggerStepThrough makes the debugger step over this getter.
            [DebuggerStepThrough]
            get { return _correspondenceTemplate; }
            private set 
            {
                Asserter.AssertIsNotNull("CorrespondenceTemplate", value);
                _correspondenceTemplate = value;
            }
        }
        #endregion
        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // The id is read first, so the template's root element must follow repairFacilityID.
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32 (xmlReader, XmlTag.RepairFacilityID);
            // Assigned through the setter before reading, so the assertion sees the new empty
            // template; the template then fills itself from the reader.
            CorrespondenceTemplate = new CorrespondenceTemplate();
            CorrespondenceTemplate.ReadFullXml(xmlReader);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            // The default constructor leaves the field null without going through the setter; only
            // ReadXml or the two-argument constructor supplies a template.
            Asserter.AssertIsNotNull("CorrespondenceTemplate", CorrespondenceTemplate);
            CorrespondenceTemplate.WriteFullXml(xmlWriter);
        }
        #endregion

        /// <summary>
        /// Only the root and the id need names here; the template supplies its own element names.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "mt9085Request";
            public const string RepairFacilityID = "repairFacilityID";
        }
    }
}
