/*
 * Abstract base for report parameters that holds the shared metadata (ids, type, display name and
 * index, edit, expand and not-set flags) and saves and loads it as XML elements in a fixed order.
 * IsEditable and IsExpanded raise PropertyChanged only when their value actually changes. Setting
 * IsValueNotSet to true clears the value. Derived classes supply the Value storage and the report
 * XML output.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public abstract class ReportViewParameterBase : XmlVersionConvertableBase, IReportParameter, INotifyPropertyChanged
	{
		/// <summary>
		/// Separator and not-set markers offered to derived classes; this class does not use them
		/// itself.
		/// </summary>
		protected static readonly char[] SeperatorArray = {'|'};
		protected const string ValueSeperator = "|";
		protected const string NotSetStringIdentifier = "##";
		protected const int NotSetIntIdentifier = -1;
		
		#region XmlTag
		protected static class XmlTag
		{
			public const string ID = "id";
			public const string ReportID = "reportID";
			public const string Type = "type";
			public const string DisplayName = "displayName";
			public const string DisplayIndex = "displayIndex";
			public const string IsEditable = "isEditable";
			public const string IsExpanded = "isExpanded";
			public const string IsValueNotSet = "isValueNotSet";
		}
		#endregion
		
		#region Constructors
		/// <summary>
		/// Leaves every property at its default, with IsValueNotSet false, so ReadXml or the
		/// setters can fill them afterwards.
		/// </summary>
		protected ReportViewParameterBase()
		{
			
		}
		
		/// <summary>
		/// IsValueNotSet is assigned last. When it is true, the derived Value setter runs from this
		/// constructor, before the derived constructor body.
		/// </summary>
		protected ReportViewParameterBase(int? id, int reportID, ReportParameterType type, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet)
		{
			this.ID = id;
			this.ReportID = reportID;
			this.Type = type;
			this.DisplayName = displayName;
			this.DisplayIndex = displayIndex;
			this.IsEditable = isEditable;
			this.IsExpanded = isExpanded;
			this.IsValueNotSet = isValueNotSet;
		}
		#endregion
		
		#region Instance Methods
		
		#region Protected
		/// <summary>
		/// Does nothing when no handler is attached; otherwise passes this instance and the given
		/// property name.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if(PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#endregion

		#region Instance Fields

		#region Private
		private bool _isValueNotSet = false;
		private bool _isExpanded;
		private bool _isEditable;
		#endregion
		#endregion
		
		#region IReportParameter members
		public int? ID { get; set; }
		
		public int ReportID { get; set; }
		
		public ReportParameterType Type { get; set; }
		
		public string DisplayName { get; set;}
		
		public short DisplayIndex { get; set; }

		public bool IsEditable
		{
			get { return _isEditable; }
			set
			{
				// Equal assignments are ignored, so listeners are told only about real changes.
				if (_isEditable != value)
				{
					_isEditable = value;
					OnPropertyChanged("IsEditable");
				}
			}
		}

		public bool IsValueNotSet
		{
			get { return _isValueNotSet; }
	        // Unlike the other flags, this setter raises no PropertyChanged. Each true assignment
	        // sets Value to null; false leaves Value as it is.
	        set
	        {
	        	_isValueNotSet = value;
	        	if(_isValueNotSet)
	        	{
	        		this.Value = null;
	        	}
	        }
		}

		public bool IsExpanded
		{
			get { return _isExpanded; }
	        set
	        {
	        	if(_isExpanded != value)
	        	{
	        		_isExpanded = value;
	        		OnPropertyChanged("IsExpanded");
	        	}
	        }
		}

		#endregion
		
		#region IReportParameterEditing members
		public abstract void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider);
		#endregion
		
		#region IReportParameterEditing members
		/// <summary>
		/// The setter is protected, so outside code can only read Value, and IsValueNotSet can
		/// still clear it.
		/// </summary>
		public abstract string Value { protected set; get; }
		
		#endregion

		#region Implementation of IXmlReadable
		/// <summary>
		/// Elements are read one after another, so this order must match WriteXml exactly.
		/// versionNumber is not consulted here. A true flag read last clears Value through
		/// IsValueNotSet.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			ID = xmlReader.ReadOptionalElementAsInt32(XmlTag.ID);
			ReportID = xmlReader.ReadRequiredElementAsInt32(XmlTag.ReportID);
			Type = xmlReader.ReadRequiredElementAsEnumName<ReportParameterType>(XmlTag.Type);
			DisplayName = xmlReader.ReadRequiredElement(XmlTag.DisplayName);
			DisplayIndex = xmlReader.ReadRequiredElementAsInt16(XmlTag.DisplayIndex);
			IsEditable = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsEditable);
			IsExpanded = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsExpanded);
			IsValueNotSet = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsValueNotSet);
		}
		#endregion

		#region Implementation of IFensalixXmlWriteable
		/// <summary>
		/// Writes the same elements in the order ReadXml expects. ID is the only optional element
		/// because it may be null.
		/// </summary>
		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			xmlWriter.WriteOptionalElement(XmlTag.ID, ID);
			xmlWriter.WriteRequiredElement(XmlTag.ReportID, ReportID);
			xmlWriter.WriteRequiredElement(XmlTag.Type, Type);
			xmlWriter.WriteRequiredElement(XmlTag.DisplayName, DisplayName);
			xmlWriter.WriteRequiredElement(XmlTag.DisplayIndex, DisplayIndex);
			xmlWriter.WriteRequiredElement(XmlTag.IsEditable, IsEditable);
			xmlWriter.WriteRequiredElement(XmlTag.IsExpanded, IsExpanded);
			xmlWriter.WriteRequiredElement(XmlTag.IsValueNotSet, IsValueNotSet);
		}
		#endregion

		#region Implementation of INotifyPropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion
	}
}
