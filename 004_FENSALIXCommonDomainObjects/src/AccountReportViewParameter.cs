/*
 * A report parameter holding a list of account IDs, tagged as ReportParameterType.Account and
 * built from either text or an ID sequence. The IDs are the base's ValueList, exposed as
 * AccountIDs. Serialization appends the collection after the base's elements. WriteReportXml
 * writes the display name followed by one account name per ID, looked up through the value
 * provider.
 */
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class AccountReportViewParameter : ReportViewListParameterBase<int>
    {
        #region Constructors

        public AccountReportViewParameter()
        {
        }

        public AccountReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value)
            : base(id, reportID, ReportParameterType.Account, displayName, displayIndex, isEditable, isExpanded, isValueNotSet, value)
        {
        }

        public AccountReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, IEnumerable<int> accountDefinitionIDs)
            : base(id, reportID, ReportParameterType.Account, displayName, displayIndex, isEditable, isExpanded, isValueNotSet, accountDefinitionIDs)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Same list object as ValueList, so changes made through it are what WriteXml and
        /// WriteReportXml see.
        /// </summary>
        public List<int> AccountIDs => ValueList;

        #endregion

      protected override int convertFromString(string value)
      {
         // Parses one stored text item; non-numeric or out-of-range text makes int.Parse throw.
         return int.Parse(value);
      }

        #region IXmlConvartable Members

        public override string XmlTagRoot => XmlTag.Root;

        public static string XmlRootTag => XmlTag.Root;

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {            
            base.ReadXml(xmlReader, versionNumber);

         // Replacing the list before filling it discards any IDs held before the read.
         ValueList = new List<int>();
         CollectionXmlConverter.ReadFullXml(xmlReader, ValueList);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);

            CollectionXmlConverter.WriteFullXml(xmlWriter, ValueList);
        }

        #endregion

        #region Report Xml Writer Method

        public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
        {            
            XmlUtility.WriteRequiredElement(xmlWriter, "displayName", DisplayName);

            xmlWriter.WriteStartElement("list");
         foreach (int accountDefinitionID in AccountIDs)
            {
            // Names come from GetAccountName, so the report shows account names rather than IDs,
            // in the same order as AccountIDs.
            xmlWriter.WriteElementString("item", valueProvider.GetAccountName(accountDefinitionID));
            }
            xmlWriter.WriteEndElement();
        }

        #endregion

        private static class XmlTag
        {
            public const string Root = "accountReportViewParameter";
        }
    }
}
