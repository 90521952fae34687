/*
 * Holds the settings shared by report columns: identity, data binding, link targets, labels,
 * visibility, width, ordering, sorting, grouping, aggregation, alignment and the text shown for
 * null values. WriteXml emits them as named child elements, using optional elements for nullable
 * or possibly absent values, and ReadXml reads them back in the same order. Derived columns call
 * these first and then add their own elements. GetNullDisplayValue turns the null display choice
 * into the text to show. DataFormat and FormatProvider are not part of either XML method.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public abstract class ReportViewColumnBase : XmlConvertableBase 
    {
        /// <summary>
        /// DateReportViewColumn rebuilds this from its date and time choices whenever either is
        /// set.
        /// </summary>
        public string DataFormat { get; set; }
        public IFormatProvider FormatProvider { get; set; }
        
        //ID
        public int? ID { get; set; }
        
        /// <summary>
        /// Read and written as a required Int16 element, so it must fit -32768 to 32767.
        /// </summary>
        public short MasterColumnID { get; set; }
        public ReportViewColumnDataType DataType { get; set; }
        public string Name { get; set; }
        public string DataColumnName { get; set; }
        /// <summary>
        /// Together with DataColumnName, these bindings are each optional in the XML.
        /// </summary>
        public string NumeratorDataColumnName { get; set; }
        public string DenominatorDataColumnName { get; set; }
        /// <summary>
        /// The three LinkTo values are optional elements placed between the data bindings and
        /// DisplayName in the XML order.
        /// </summary>
        public string LinkToDataColumnName { get; set; }
        public string LinkToInternalType { get; set; }
        public string LinkToAlternateText { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public bool IsVisible { get; set; }
        public short Width { get; set; }
        /// <summary>
        /// A byte, so sequences range from 0 to 255 and are read with the byte reader.
        /// </summary>
        public byte ColumnSequence { get; set; }

        /// <summary>
        /// Optional in the XML, unlike IsSortAscending, which is always written.
        /// </summary>
        public byte? SortSequence { get; set; }
        public bool IsSortAscending { get; set; }

        public bool IsGroupable { get; set; }
        /// <summary>
        /// Optional byte, read and written just after the required IsGroupable flag.
        /// </summary>
        public byte? GroupSequence { get; set; }

        /// <summary>
        /// Nullable and written as an optional element, so a column may have no aggregate.
        /// </summary>
        public ReportViewColumnAggregateType? AggregateType { get; set; }

        public ReportViewColumnAlignmentType AlignmentType { get; set; }
        public ReportViewColumnNullDisplayType NullDisplayType { get; set; }

        public string GetNullDisplayValue()
        {
            // Blank is the one choice that maps to an empty string instead of the enum's
            // description text.
            if (NullDisplayType == ReportViewColumnNullDisplayType.Blank)
            {
                return string.Empty;
            }
            else
            {
                // Any other choice shows the text EnumUtility.GetDescription gives for that
                // member.
                return EnumUtility.GetDescription(NullDisplayType);
            }
        }

        #region IXmlConvertable Members

        public override void ReadXml(XmlReader xmlReader)
        {
            // Elements are read in the exact order WriteXml writes them; XmlReader moves forward
            // only, so the two methods have to stay in step.
            ID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ID);

            MasterColumnID = XmlUtility.ReadRequiredElementAsInt16(xmlReader, XmlTag.MasterColumnID);
            DataType = XmlUtility.ReadRequiredElementAsEnumName<ReportViewColumnDataType>(xmlReader, XmlTag.DataType);
            // This saved name survives only when DataColumnName is null at the end; for example,
            // name "Total" with dataColumnName "AmountSum" reads back as Name "AmountSum".
            Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
            
            DataColumnName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.DataColumnName);
            NumeratorDataColumnName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.NumeratorDataColumnName);
            DenominatorDataColumnName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.DenominatorDataColumnName);
            
            LinkToDataColumnName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.LinkToDataColumnName);
            LinkToInternalType = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.LinkToInternalType);
            LinkToAlternateText = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.LinkToAlternateText);

            DisplayName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.DisplayName);
            Description = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Description);
            IsVisible = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsVisible);
            Width = XmlUtility.ReadRequiredElementAsInt16(xmlReader, XmlTag.Width);
            ColumnSequence = XmlUtility.ReadRequiredElementAsByte(xmlReader, XmlTag.ColumnSequence);
            
            SortSequence = XmlUtility.ReadOptionalElementAsByte(xmlReader, XmlTag.SortSequence);
            IsSortAscending = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsSortAscending);
            
            IsGroupable = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsGroupable);
            GroupSequence = XmlUtility.ReadOptionalElementAsByte(xmlReader, XmlTag.GroupSequence);

            AggregateType = XmlUtility.ReadOptionalElementAsEnumName<ReportViewColumnAggregateType>(xmlReader, XmlTag.AggregateType);

            AlignmentType = XmlUtility.ReadRequiredElementAsEnumName<ReportViewColumnAlignmentType>(xmlReader, XmlTag.AlignmentType);

            // NullDisplayType is the last element read here, so a derived ReadXml continues right
            // after it.
            NullDisplayType = XmlUtility.ReadRequiredElementAsEnumName<ReportViewColumnNullDisplayType>(xmlReader, XmlTag.NullDisplayType);
            
            // Name follows DataColumnName; a column without a data column name keeps its saved
            // name.
            Name = DataColumnName ?? Name;
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // ID is the only identity value written as optional; MasterColumnID, DataType and Name
            // are required.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, ID);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.MasterColumnID, MasterColumnID);            
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DataType, DataType);
            // Name is written as held, even when it differs from DataColumnName; ReadXml then
            // replaces it.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, Name);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DataColumnName, DataColumnName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NumeratorDataColumnName, NumeratorDataColumnName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DenominatorDataColumnName, DenominatorDataColumnName);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LinkToDataColumnName, LinkToDataColumnName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LinkToInternalType, LinkToInternalType);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LinkToAlternateText, LinkToAlternateText);            

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DisplayName, DisplayName);            
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Description, Description);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsVisible, IsVisible);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Width, Width);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ColumnSequence, ColumnSequence);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SortSequence, SortSequence);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsSortAscending, IsSortAscending);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsGroupable, IsGroupable);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.GroupSequence, GroupSequence);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AggregateType, AggregateType);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AlignmentType, AlignmentType);

            // Derived WriteXml methods append their own elements after this last one.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.NullDisplayType, NullDisplayType);
        }

        #endregion

        #region XmlTag Class

        /// <summary>
        /// Derived columns hide this class with their own XmlTag, so inside them the unqualified
        /// name refers to the derived tags.
        /// </summary>
        protected static class XmlTag
        {
            public const string ID = "id";
            public const string MasterColumnID = "masterColumnID";
            public const string DataType = "dataType";
            public const string Name = "name"; 
            public const string DataColumnName = "dataColumnName";
            public const string NumeratorDataColumnName = "numeratorDataColumnName";
            public const string DenominatorDataColumnName = "denominatorDataColumnName";
            public const string LinkToDataColumnName = "linkToDataColumnName";
            public const string LinkToInternalType = "linkToInternalType";
            public const string LinkToAlternateText = "linkToAlternateText";
            public const string DisplayName = "displayName";
            public const string Description = "description";
            public const string IsVisible = "isVisible";
            public const string Width = "width";
            public const string ColumnSequence = "columnSequence";
            public const string SortSequence = "sortSequence";
            public const string IsSortAscending = "isSortAscending";
            public const string IsGroupable = "isGroupable";
            public const string GroupSequence = "groupSequence";
            public const string AggregateType = "aggregateType";
            public const string AlignmentType = "alignmentType";
            public const string NullDisplayType = "nullDisplayType";
        }

        #endregion
    }
}
