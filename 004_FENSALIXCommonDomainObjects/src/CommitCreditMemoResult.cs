using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Holds the results of committing a credit memo.
	/// </summary>
	public sealed class CommitCreditMemoResult : XmlConvertableBase
	{
		#region Fields
		private long? _creditMemoID;

        private int? _creditMemoNumber;

        private int? _originalCreditMemoNumber;

		private CreditMemoChangeResultCode _creditMemoChangeResultCode;
		#endregion Fields

		#region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="CommitCreditMemoResult"/> class.
        /// </summary>
        public CommitCreditMemoResult() : base() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommitCreditMemoResult"/> class.
        /// </summary>
        /// <param name="creditMemoChangeResultCode"></param>
		public CommitCreditMemoResult(CreditMemoChangeResultCode creditMemoChangeResultCode)
		{
            // Failure results carry no IDs or numbers; a successful result must come from the
            // constructor that takes them.
            Asserter.Assert(creditMemoChangeResultCode != CreditMemoChangeResultCode.Success, "Successful results must use another constructor.");

			_creditMemoID = null;
			_creditMemoNumber = null;
		    _originalCreditMemoNumber = null;
			_creditMemoChangeResultCode = creditMemoChangeResultCode;
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="CommitCreditMemoResult"/> class.
        /// </summary>
        /// <param name="creditMemoID">ID of the credit memo.</param>
        /// <param name="creditMemoNumber">The credit memo number.</param>
        /// <param name="originalCreditMemoNumber"></param>
		public CommitCreditMemoResult(long creditMemoID, int creditMemoNumber, int originalCreditMemoNumber)
		{
			// Only this constructor sets Success, and it always supplies all three values.
			_creditMemoID = creditMemoID;
			_creditMemoNumber = creditMemoNumber;
		    _originalCreditMemoNumber = originalCreditMemoNumber;
			_creditMemoChangeResultCode = CreditMemoChangeResultCode.Success;
		}
		#endregion Constructors

		#region Public properties
		/// <summary>
		/// Gets the credit memo change result code.
		/// </summary>
		/// <value>The credit memo change result code.</value>
		public CreditMemoChangeResultCode CreditMemoChangeResultCode
		{
			get { return _creditMemoChangeResultCode; }
		}

		/// <summary>
		/// Gets the credit memo id.
		/// </summary>
		/// <value></value>
		public long? CreditMemoID
		{
			get { return _creditMemoID; }
		}

		/// <summary>
		/// Gets the credit memo number.
		/// </summary>
		/// <value>The credit memo number.</value>
		public int? CreditMemoNumber
		{
			get { return _creditMemoNumber; }
		}

        /// <summary>
        /// Gets the original credit memo number.
        /// </summary>
        /// <value></value>
        public int? OriginalCreditMemoNumber
        {
            get { return _originalCreditMemoNumber; }
        }
		#endregion Public properties

        #region XmlTagRoot (overrides XmlConvertableBase)
        /// <summary>
        /// Gets the XML tag root to be used by XML deserialization methods.
        /// </summary>
        /// <runtime></runtime>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        #endregion XmlTagRoot (overrides XmlConvertableBase)

        #region ReadXml (overrides XmlConvertableBase)
        /// <summary>
        /// Reads the XML.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Elements are read in the same order WriteXml writes them, so any change must keep
            // both in step. Optional elements that are absent stay null, which is how a failure
            // result round-trips.
            _creditMemoChangeResultCode = XmlUtility.ReadRequiredElementAsEnumName<CreditMemoChangeResultCode>(xmlReader, XmlTag.CreditMemoChangeResultCode);
			_creditMemoID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.CreditMemoID);
			_creditMemoNumber = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.CreditMemoNumber);
            _originalCreditMemoNumber = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.OriginalCreditMemoNumber);
        }
        #endregion ReadXml (overrides XmlConvertableBase)

        #region WriteXml (overrides XmlConvertableBase)
        /// <summary>
        /// Writes to an XML writer.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreditMemoChangeResultCode, _creditMemoChangeResultCode);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CreditMemoID, _creditMemoID);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CreditMemoNumber, _creditMemoNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OriginalCreditMemoNumber, _originalCreditMemoNumber);
        }
        #endregion WriteXml (overrides XmlConvertableBase)

        #region XmlTag class
        /// <summary>
        /// These names are the XML element names, so renaming one breaks reading of XML that was
        /// already written with the old name.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "commitCreditMemoResult";
			public const string CreditMemoChangeResultCode = "resultCode";
			public const string CreditMemoID = "creditMemoID";
			public const string CreditMemoNumber = "creditMemoNumber";
            public const string OriginalCreditMemoNumber = "originalCreditMemoNumber";
        }
        #endregion XmlTag class
    }
}
