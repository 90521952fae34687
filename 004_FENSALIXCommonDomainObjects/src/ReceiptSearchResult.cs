/*
 * Represents one row of a receipt search and converts it to and from a <receiptSearchResult>
 * element, using a version number. Values come from the full constructor or from ReadXml, and
 * every setter except Status is private. The nested ReceiptType is written and read in place,
 * between receiptDate and status, through its own WriteFullXml and ReadFullXml.
 * ReceiptDepositStatus is not stored; it is derived from DepositID and Type. Two elements are
 * gated on the version when written: depositID at 3 and isAdjustment at 19.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{  
    /// <summary>
    /// A container for the Receipt search Result view
    /// </summary>
    public class ReceiptSearchResult : XmlVersionConvertableBase
    {       
        #region Xml '<receiptSearchResult>' Construction
                
        private static class XmlTag
		{
			public const string Root = "receiptSearchResult";
			public const string ID = "id";
			public const string RepairOrderID = "repairOrderID";
			public const string RepairFacilityName = "repairFacilityName";			
			public const string Number = "number";
			public const string Source = "source";			
			public const string RepairOrderNumber = "repairOrderNumber";	
			public const string CheckNumber = "checkNumber";
			public const string PayAmount = "payAmount";
			public const string ReceiptDate = "receiptDate";
			public const string Status = "status";
			public const string IsPostedToAccounting = "isPostedToAccounting";
			public const string DepositId = "depositID";
			public const string IsAdjustment = "isAdjustment";
		}

		public ReceiptSearchResult()
		{			
		}

		/// <summary>
		/// Assigns every property, including Type. An instance built with the parameterless
		/// constructor has a null Type until ReadXml runs, and both WriteXml and
		/// ReceiptDepositStatus rely on Type.
		/// </summary>
		public ReceiptSearchResult(long id, long repairOrderID, string repairFacilityName, int number, string source,
            string repairOrderNumber, string checkNumber, decimal payAmount, DateTime receiptDate, ReceiptType type, 
            ReceiptStatus status, bool isPostedToAccounting, long? depositID, bool isAdjustment)
		{
			ID = id;
			RepairOrderID = repairOrderID;
			RepairFacilityName = repairFacilityName;
			Number = number;
			Source = source;
			RepairOrderNumber = repairOrderNumber;
			CheckNumber = checkNumber;
			PayAmount = payAmount;
			ReceiptDate = receiptDate;
            Type = type;
            Status = status;
            IsPostedToAccounting = isPostedToAccounting;
            DepositID = depositID;
			IsAdjustment = isAdjustment;
		}
        #endregion      
        
        #region Properties
                                           
        public long ID { get; private set; }
        
        public long RepairOrderID { get; private set; }        
        
        public String RepairFacilityName { get; private set; }        
        
        public int Number { get; private set; }        
        
        public String Source { get; private set; }        
        
        public String RepairOrderNumber { get; private set; }        
                
        public String CheckNumber { get; private set; }
        
        public decimal PayAmount { get; private set; }                		
        
        public DateTime ReceiptDate { get; private set; }

        public ReceiptType Type { get; private set; }        
                        
        /// <summary>
        /// Status alone has a public setter, so callers can change it after construction while the
        /// other values stay fixed.
        /// </summary>
        public ReceiptStatus Status { get; set; }        
        
        public bool IsPostedToAccounting { get; private set;}

        public long? DepositID { get; private set; }

        /// <summary>
        /// Derived on each read and never stored or serialized. A non-null DepositID gives
        /// Deposited. With DepositID null, a Type whose IsDepositable is false gives DoNotDeposit,
        /// and any other Type gives NotDeposited. For example, DepositID 42 gives Deposited
        /// whatever Type says, and a null DepositID with a depositable Type gives NotDeposited.
        /// When DepositID is null, Type must not be null.
        /// </summary>
        public ReceiptDepositStatus ReceiptDepositStatus
        {
            get
            {
                if (DepositID == null)
                {
                    if (Type.IsDepositable == false)
                    {
                        return ReceiptDepositStatus.DoNotDeposit;
                    }
                    return ReceiptDepositStatus.NotDeposited;
                }
                return ReceiptDepositStatus.Deposited;
            }
        }

		public bool IsAdjustment { get; private set; }

		#endregion
        
		#region XmlVersionConvertableBase Implementations

		/// <summary>
		/// A static copy of the root tag, so callers can name the element without an instance.
		/// XmlTagRoot returns the same constant.
		/// </summary>
		public static string XmlRootTag
		{
			get { return XmlTag.Root; }
		}
        
		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}
        
		/// <summary>
		/// Reads in the exact order WriteXml writes. The nested ReceiptType is created fresh and
		/// filled before status is read.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			ID = xmlReader.ReadRequiredElementAsInt64(XmlTag.ID);
			RepairOrderID = xmlReader.ReadRequiredElementAsInt64(XmlTag.RepairOrderID);
			RepairFacilityName = xmlReader.ReadRequiredElement(XmlTag.RepairFacilityName);
			Number = xmlReader.ReadRequiredElementAsInt32(XmlTag.Number);
			Source = xmlReader.ReadRequiredElement(XmlTag.Source);
			RepairOrderNumber = xmlReader.ReadRequiredElement(XmlTag.RepairOrderNumber);
		    CheckNumber = xmlReader.ReadRequiredElement(XmlTag.CheckNumber);
			PayAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.PayAmount);
			ReceiptDate = xmlReader.ReadRequiredElementAsDateTime(XmlTag.ReceiptDate);
            Type = new ReceiptType();
            Type.ReadFullXml(xmlReader,versionNumber);
            Status = xmlReader.ReadRequiredElementAsEnumName<ReceiptStatus>(XmlTag.Status);
            IsPostedToAccounting = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsPostedToAccounting);
            // depositID is read as an optional element, matching the optional, version-gated
            // write. When the element is absent, DepositID is null and ReceiptDepositStatus falls
            // back to the rule based on Type.
            DepositID = xmlReader.ReadOptionalElementAsInt64(XmlTag.DepositId);
			// IsAdjustment is written only from version 19 on, so it is read only from that version;
			// lower versions leave it false.
			IsAdjustment = versionNumber >= 19 && xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsAdjustment);
		}
        
		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
            // Type is checked first because Type.WriteFullXml is called on it further down.
            Asserter.AssertIsNotNull("Type",Type);
			xmlWriter.WriteRequiredElement(XmlTag.ID, ID);
			xmlWriter.WriteRequiredElement(XmlTag.RepairOrderID, RepairOrderID);
			xmlWriter.WriteRequiredElement(XmlTag.RepairFacilityName, RepairFacilityName);
			xmlWriter.WriteRequiredElement(XmlTag.Number, Number);
			xmlWriter.WriteRequiredElement(XmlTag.Source, Source);
			xmlWriter.WriteRequiredElement(XmlTag.RepairOrderNumber, RepairOrderNumber);
			xmlWriter.WriteRequiredElement(XmlTag.CheckNumber, CheckNumber);
			xmlWriter.WriteRequiredElement(XmlTag.PayAmount, PayAmount);
			// ReceiptDate passes XmlDateTimeSerializationMode.Unspecified, the mode under which
			// .NET's XmlConvert writes no time-zone offset.
			xmlWriter.WriteRequiredElement(XmlTag.ReceiptDate, ReceiptDate, XmlDateTimeSerializationMode.Unspecified);			
            Type.WriteFullXml(xmlWriter, versionNumber);
            xmlWriter.WriteRequiredElement(XmlTag.Status, Status);
            xmlWriter.WriteRequiredElement(XmlTag.IsPostedToAccounting, IsPostedToAccounting);
		    xmlWriter.WriteOptionalElementVersionXml(XmlTag.DepositId, versionNumber, 3, DepositID);
			xmlWriter.WriteRequiredElementVersionXml(XmlTag.IsAdjustment, versionNumber, 19, IsAdjustment);
		}
        #endregion        
    }
}
