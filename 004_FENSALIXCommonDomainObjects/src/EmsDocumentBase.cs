/*
 * Base for EMS documents. It stores the source file name and modified time, and exposes version,
 * platform, transaction type, VIN, file identifiers and software version through public
 * properties. Each property calls an abstract hook that a subclass fills in, on every get, so the
 * values follow the subclass's current state, such as an envelope replaced by a later read. It
 * also fixes the XML root tag and holds the element names that subclass ReadXml and WriteXml
 * share.
 */
using System;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{    
    public abstract class EmsDocumentBase : XmlConvertableBase, ITranslatorInput
	{
		#region Fields
		private string _documentFileName;
		private DateTime _documentModifiedDateTime;
		#endregion Fields

        /// <summary>
        /// Sets the fields directly, bypassing the validating setter, so the name starts null and
        /// the date at DateTime.MinValue until a constructor argument or ReadXml supplies them.
        /// </summary>
        protected EmsDocumentBase()
        {
            _documentFileName = null;
            _documentModifiedDateTime = DateTime.MinValue;
        }

		/// <summary>
		/// Goes through the property setters, so the file name is validated here.
		/// </summary>
		protected EmsDocumentBase(string documentFileName, DateTime documentModifiedDate)
		{
			DocumentFileName = documentFileName;
            DocumentModifiedDateTime = documentModifiedDate;
		}

        #region Properties
		public string EmsVersion
		{
			get
			{
				return getEmsVersion();
			}
		}

		public string EmsEstimatingPlatform
		{
			get
			{
				return getEmsEstimatingPlatform();
			}
		}

		public string EmsTransactionType
		{
			get
			{
				return getEmsTransactionType();
			}
		}

		public string VehicleVin
		{
			get
			{
				return getVehicleVin();
			}
		}
		
		public string UniqueFileIdentifier
		{
			get
			{
				return (getUniqueFileIdentifier());
			}
		}

		public string EstimateFileIdentifier
		{
			get
			{
				return (getEstimateFileIdentifier());
			}
		}

		public string EstSwVersion
		{
			get
			{
				return (getEstSwVersion());
			}
		}

		public string DocumentFileName
		{
			get { return _documentFileName;	}
			protected set
			{
				// The file name must be 1 to 255 characters long. This check runs on every set,
				// whether from the constructor or from a subclass's ReadXml.
				Asserter.AssertIsValidString("DocumentFileName", value, 1, 255, false);
				_documentFileName = value;
			}
		}
		
        public DateTime DocumentModifiedDateTime
		{
			get { return _documentModifiedDateTime; }
			// Not validated: any DateTime is accepted, MinValue included.
			protected set { _documentModifiedDateTime = value; }
		}
		#endregion Properties

		#region Method overrides
		public override string XmlTagRoot
		{
			get { return BaseXmlTag.RootElementXmlTag; }
		}
		#endregion Method overrides

		#region Protected methods
		protected abstract string getEmsVersion();
		protected abstract string getEmsEstimatingPlatform();
		protected abstract string getEmsTransactionType();
		protected abstract string getVehicleVin();
		protected abstract string getUniqueFileIdentifier();
        protected abstract string getEstimateFileIdentifier();
        protected abstract string getEstSwVersion();
		#endregion Protected methods

		#region BaseXmlTag
		/// <summary>
		/// Every section constant is lowercase because subclasses lowercase the incoming element
		/// name before matching. Row is compared without lowercasing.
		/// </summary>
		public class BaseXmlTag
		{
			public const string RootElementXmlTag = "emsDocument";
			public const string DocumentFileName = "documentFileName";
			public const string DocumentModifiedDateTime = "documentModifiedDateTime";
			public const string Row = "row";
			public const string Env = "env";
			public const string Ad1 = "ad1";
			public const string Ad2 = "ad2";
			public const string Lin = "lin";
			public const string Pfl = "pfl";
			public const string Pfm = "pfm";
			public const string Pfp = "pfp";
			public const string Pfo = "pfo";
			public const string Pfh = "pfh";
			public const string Pft = "pft";
			public const string Stl = "stl";
			public const string Ttl = "ttl";
			public const string Veh = "veh";
			public const string Ven = "ven";
		}
		#endregion BaseXmlTag
	}
}
