using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
  /// <summary>
  /// Encapsulates an ems estimate summary part price.
  /// </summary>
  public sealed class EmsPartPriceChangeItem : XmlVersionConvertableBase
  {
    /// <summary>
    /// Construct an emptpy instance.
    /// </summary>
    public EmsPartPriceChangeItem()
    {
      // The default constructor marks the item as EMS-sourced and creates empty phones so
      // serialization never hits a null phone.
      this.PartPriceChangeItemSource = PartPriceChangeItemSource.EMS;
      SupplierPhone1 = new ContactPhone();
      SupplierPhone2 = new ContactPhone();
    }
    
    /// <summary>
    /// Constructs an instance from the specified <see cref="EstimateLineItem"/> and <see cref="PartPriceChangeItemType"/> argument.
    /// </summary>
    /// <param name="partPriceChangeItemType"></param>
    /// <param name="estimateLineItem">Estimate line item</param>
    /// <param name="partPriceChangeItemSource">Source type</param>
    public EmsPartPriceChangeItem(PartPriceChangeItemType partPriceChangeItemType, PartPriceChangeItemSource partPriceChangeItemSource, EstimateLineItem estimateLineItem)
    {
      // A null ID marks an item not yet stored; only the constructor taking partPriceChangeItemID
      // sets one.
      PartPriceChangeItemID = null;
      this.PartPriceChangeItemType = partPriceChangeItemType;
      this.PartPriceChangeItemSource = partPriceChangeItemSource;
      InvoiceID = null;
      this.OperationType = estimateLineItem.Operation.OperationType;
      OriginalPartType = estimateLineItem.Part.PartType;
      // OriginalPartType keeps a null part type, while PartType, which is not nullable, falls back
      // to PartType.PAO.
      this.PartType = estimateLineItem.Part.PartType ?? PartType.PAO;
      this.LaborType = estimateLineItem.Labor.LaborType;
      UniqueSequenceNumber = estimateLineItem.SoftwareUniqueSequenceNumber;

      int result;
      // A SoftwareDBReference that is null, empty or not an Int32 leaves DbReference null instead
      // of throwing.
      if (Int32.TryParse(estimateLineItem.SoftwareDBReference, out result))
      {
        DbReference = result;
      }

      LineNumber = estimateLineItem.SoftwareLineNumber;
      LineQuantity = estimateLineItem.Part.Quantity;
      LineUnits = estimateLineItem.Labor.ActualHours;
      // A null line description becomes empty because ItemDescription is written as a required
      // element.
      ItemDescription = estimateLineItem.LineDescription ?? String.Empty;
      // SAR33751 - for Alternate part price changes (failed searches), populate the part number with AltPartNumber
      PartNumber = estimateLineItem.Part.IsAlternate && !String.IsNullOrEmpty(estimateLineItem.Part.NonOemSupplierPartNumber)
                 ? estimateLineItem.Part.NonOemSupplierPartNumber
                 : estimateLineItem.Part.Number;

      IsPartIncluded = estimateLineItem.Part.IsIncluded;
      IsLaborIncluded = estimateLineItem.Labor.IsIncluded;
      IsPartTaxable = estimateLineItem.Part.IsChargeTaxable;
      // A missing actual price becomes 0, since CostUnitAmount is a required, non-nullable amount.
      CostUnitAmount = estimateLineItem.Part.ActualPrice ?? 0;
      PartTaxRatePercent = estimateLineItem.Part.TaxRate;
      // CreatedDateTime uses local time; items built here carry the clock of the machine that made
      // them.
      CreatedDateTime = DateTime.Now;
      SupplierPhone1 = new ContactPhone();
      SupplierPhone2 = new ContactPhone();
    }

    /// <summary>
    /// Constructs an instance.
    /// </summary>
    /// <param name="partPriceChangeItemType"></param>
    /// <param name="partPriceChangeItemSource"></param>
    /// <param name="invoiceID">Invoice ID</param>
    /// <param name="operationType">Operation type, if applicable</param>
    /// <param name="originalPartType">Original part type, if applicable</param>
    /// <param name="partType">Part type</param>
    /// <param name="laborType">Labor type, if applicable</param>
    /// <param name="uniqueSequenceNumber">Line unique sequence number, if applicable.</param>
    /// <param name="dbReference">System database reference number, if applicable.</param>
    /// <param name="lineNumber">Line number, if applicable.</param>
    /// <param name="lineQuantity">Line quantity, if applicable.</param>
    /// <param name="lineUnits">Line units, if applicable.</param>
    /// <param name="itemDescription">Item description.</param>
    /// <param name="isPartIncluded">Specifies whether the part is included in the price.</param>
    /// <param name="isPartTaxable">Specifies whether the part is subject to sales tax.</param>
    /// <param name="listUnitAmount">List unit amount, if applicable.</param>
    /// <param name="saleUnitAmount">Sale unit amount, if applicable.</param>
    /// <param name="costUnitAmount">Cost unit amount.</param>
    /// <param name="listRateAmount">List rate amount, if applicable.</param>
    /// <param name="saleRateAmount">Sale rate amount, if applicable.</param>
    /// <param name="partAdjustmentPercent">Part adjustment percent, if applicable.</param>
    /// <param name="partBettermentPercent">Part betterment percent, if applicable.</param>
    /// <param name="partTaxRatePercent">Part tax rate percent, if applicable.</param>
    /// <param name="createdDateTime">Created date and time.</param>
    /// <param name="partNumber">Part number, if applicable.</param>
    /// <param name="originalPartNumber">Original part number, if applicable.</param>
    /// <param name="partnerLineIdentifier"></param>
    /// <param name="supplierName"></param>
    /// <param name="supplierAddress1"></param>
    /// <param name="supplierAddress2"></param>
    /// <param name="supplierCity"></param>
    /// <param name="supplierStateCode"></param>
    /// <param name="supplierZipCode"></param>
    /// <param name="supplierPhone1"></param>
    /// <param name="supplierPhone2"></param>
    /// <param name="relatedPartnerLineIdentifier"></param>
    /// <param name="recycledAssemblyCode"></param>
    public EmsPartPriceChangeItem(PartPriceChangeItemType partPriceChangeItemType, PartPriceChangeItemSource partPriceChangeItemSource, long? invoiceID, OperationType? operationType,
      PartType? originalPartType, PartType partType, LaborType? laborType, int? uniqueSequenceNumber, int? dbReference, short? lineNumber,
      short? lineQuantity, decimal? lineUnits, string itemDescription, bool isPartIncluded, bool isPartTaxable, decimal? listUnitAmount, decimal? saleUnitAmount, decimal costUnitAmount, decimal? listRateAmount,
      decimal? saleRateAmount, decimal? partAdjustmentPercent, decimal? partBettermentPercent, decimal? partTaxRatePercent, DateTime createdDateTime, string partNumber, string originalPartNumber,
      string partnerLineIdentifier, string supplierName, string supplierAddress1, string supplierAddress2, string supplierCity, string supplierStateCode, string supplierZipCode,
      ContactPhone supplierPhone1, ContactPhone supplierPhone2, string relatedPartnerLineIdentifier, string recycledAssemblyCode)
    {
      PartPriceChangeItemID = null;
      this.PartPriceChangeItemType = partPriceChangeItemType;
      this.PartPriceChangeItemSource = partPriceChangeItemSource;
      InvoiceID = invoiceID;
      this.OperationType = operationType;
      OriginalPartType = originalPartType;
      this.PartType = partType;
      this.LaborType = laborType;
      UniqueSequenceNumber = uniqueSequenceNumber;
      DbReference = dbReference;
      LineNumber = lineNumber;
      LineQuantity = lineQuantity;
      LineUnits = lineUnits;
      ItemDescription = itemDescription;
      IsPartIncluded = isPartIncluded;
      IsPartTaxable = isPartTaxable;
      ListUnitAmount = listUnitAmount;
      SaleUnitAmount = saleUnitAmount;
      CostUnitAmount = costUnitAmount;
      ListRateAmount = listRateAmount;
      SaleRateAmount = saleRateAmount;
      PartAdjustmentPercent = partAdjustmentPercent;
      PartBettermentPercent = partBettermentPercent;
      PartTaxRatePercent = partTaxRatePercent;
      CreatedDateTime = createdDateTime;
      PartNumber = partNumber;
      OriginalPartNumber = originalPartNumber;
      PartnerLineIdentifier = partnerLineIdentifier;
      SupplierName = supplierName;
      SupplierAddress1 = supplierAddress1;
      SupplierAddress2 = supplierAddress2;
      SupplierCity = supplierCity;
      SupplierStateCode = supplierStateCode;
      SupplierZipCode = supplierZipCode;
      // Null phones are rejected here, which keeps WriteXml's assertions on the phones true.
      Asserter.AssertIsNotNull("supplierPhone1", supplierPhone1);
      SupplierPhone1 = supplierPhone1;
      Asserter.AssertIsNotNull("supplierPhone2", supplierPhone2);
      SupplierPhone2 = supplierPhone2;
      RelatedPartnerLineIdentifier = relatedPartnerLineIdentifier;
      RecycledAssemblyCode = recycledAssemblyCode;
    }

    /// <summary>
    /// Constructs an instance.
    /// </summary>
    /// <param name="partPriceChangeItemID">Part price change item id</param>
    /// <param name="partPriceChangeItemType">Part price change item type</param>
    /// <param name="partPriceChangeItemSource">Source type</param>
    /// <param name="invoiceID">Invoice ID</param>
    /// <param name="operationType">Operation type, if applicable</param>
    /// <param name="originalPartType">Original part type, if applicable</param>
    /// <param name="partType">Part type</param>
    /// <param name="laborType">Labor type, if applicable</param>
    /// <param name="uniqueSequenceNumber">Line unique sequence number, if applicable.</param>
    /// <param name="dbReference">System database reference number, if applicable.</param>
    /// <param name="lineNumber">Line number, if applicable.</param>
    /// <param name="lineQuantity">Line quantity, if applicable.</param>
    /// <param name="lineUnits">Line units, if applicable.</param>
    /// <param name="itemDescription">Item description.</param>
    /// <param name="isPartIncluded">Specifies whether the part is included in the price.</param>
    /// <param name="isPartTaxable">Specifies whether the part is subject to sales tax.</param>
    /// <param name="listUnitAmount">List unit amount, if applicable.</param>
    /// <param name="saleUnitAmount">Sale unit amount, if applicable.</param>
    /// <param name="costUnitAmount">Cost unit amount.</param>
    /// <param name="listRateAmount">List rate amount, if applicable.</param>
    /// <param name="saleRateAmount">Sale rate amount, if applicable.</param>
    /// <param name="partAdjustmentPercent">Part adjustment percent, if applicable.</param>
    /// <param name="partBettermentPercent">Part betterment percent, if applicable.</param>
    /// <param name="partTaxRatePercent">Part tax rate percent, if applicable.</param>
    /// <param name="createdDateTime">Created date and time.</param>
    /// <param name="partNumber">Part number, if applicable.</param>
    /// <param name="originalPartNumber">Original part number, if applicable.</param>
    /// <param name="partnerLineIdentifier"></param>
    /// <param name="supplierName"></param>
    /// <param name="supplierAddress1"></param>
    /// <param name="supplierAddress2"></param>
    /// <param name="supplierCity"></param>
    /// <param name="supplierStateCode"></param>
    /// <param name="supplierZipCode"></param>
    /// <param name="supplierPhone1"></param>
    /// <param name="supplierPhone2"></param>
    /// <param name="relatedPartnerLineIdentifier"></param>
    /// <param name="recycledAssemblyCode"></param>
    public EmsPartPriceChangeItem(long partPriceChangeItemID, PartPriceChangeItemType partPriceChangeItemType, PartPriceChangeItemSource partPriceChangeItemSource, long? invoiceID, OperationType? operationType, PartType? originalPartType, PartType partType, 
      LaborType? laborType, int? uniqueSequenceNumber, int? dbReference, short? lineNumber, short? lineQuantity, decimal? lineUnits, string itemDescription, 
      bool isPartIncluded, bool isPartTaxable, decimal? listUnitAmount, decimal? saleUnitAmount, decimal costUnitAmount, decimal? listRateAmount, decimal? saleRateAmount, decimal? partAdjustmentPercent, decimal? partBettermentPercent, decimal? partTaxRatePercent, 
      DateTime createdDateTime, string partNumber, string originalPartNumber, string partnerLineIdentifier, string supplierName, string supplierAddress1, string supplierAddress2, string supplierCity, string supplierStateCode, string supplierZipCode, 
      ContactPhone supplierPhone1, ContactPhone supplierPhone2, string relatedPartnerLineIdentifier, string recycledAssemblyCode)
    {
      // Only this constructor assigns an ID, so it is the one for items already stored.
      PartPriceChangeItemID = partPriceChangeItemID;
      this.PartPriceChangeItemType = partPriceChangeItemType;
      this.PartPriceChangeItemSource = partPriceChangeItemSource;
      InvoiceID = invoiceID;
      this.OperationType = operationType;
      OriginalPartType = originalPartType;
      this.PartType = partType;
      this.LaborType = laborType;
      UniqueSequenceNumber = uniqueSequenceNumber;
      DbReference = dbReference;
      LineNumber = lineNumber;
      LineQuantity = lineQuantity;
      LineUnits = lineUnits;
      ItemDescription = itemDescription;
      IsPartIncluded = isPartIncluded;
      IsPartTaxable = isPartTaxable;
      ListUnitAmount = listUnitAmount;
      SaleUnitAmount = saleUnitAmount;
      CostUnitAmount = costUnitAmount;
      ListRateAmount = listRateAmount;
      SaleRateAmount = saleRateAmount;
      PartAdjustmentPercent = partAdjustmentPercent;
      PartBettermentPercent = partBettermentPercent;
      PartTaxRatePercent = partTaxRatePercent;
      CreatedDateTime = createdDateTime;
      PartNumber = partNumber;
      OriginalPartNumber = originalPartNumber;
      PartnerLineIdentifier = partnerLineIdentifier;
      SupplierName = supplierName;
      SupplierAddress1 = supplierAddress1;
      SupplierAddress2 = supplierAddress2;
      SupplierCity = supplierCity;
      SupplierStateCode = supplierStateCode;
      SupplierZipCode = supplierZipCode;
      Asserter.AssertIsNotNull("supplierPhone1", supplierPhone1);
      SupplierPhone1 = supplierPhone1;
      Asserter.AssertIsNotNull("supplierPhone2", supplierPhone2);
      SupplierPhone2 = supplierPhone2;
      RelatedPartnerLineIdentifier = relatedPartnerLineIdentifier;
      RecycledAssemblyCode = recycledAssemblyCode;
    }

    /// <summary>
    /// Part price change item id.
    /// </summary>
    public long? PartPriceChangeItemID { get; private set; }

    /// <summary>
    /// Part price change item type.
    /// </summary>
    public PartPriceChangeItemType PartPriceChangeItemType { get; set; }

    /// <summary>
    /// Source Type
    /// </summary>
    public PartPriceChangeItemSource PartPriceChangeItemSource { get; set; }

    /// <summary>
    /// Invoice ID.
    /// </summary>
    public long? InvoiceID { get; private set; }

    /// <summary>
    /// Line number.
    /// </summary>
    public short? LineNumber { get; private set; }

    /// <summary>
    /// Unique sequence number.
    /// </summary>
    public int? UniqueSequenceNumber { get; private set; }

    /// <summary>
    /// Database reference number.
    /// </summary>
    public int? DbReference { get; private set; }

    /// <summary>
    /// Item description.
    /// </summary>
    public string ItemDescription { get; private set; }
    
    /// <summary>
    /// Created date and time.
    /// </summary>
    public DateTime CreatedDateTime { get; private set; }

    /// <summary>
    /// Operation type.
    /// </summary>
    public OperationType? OperationType { get; private set; }
    
    /// <summary>
    /// Original part type.
    /// </summary>
    public PartType? OriginalPartType { get; private set; }

    /// <summary>
    /// Part type.
    /// </summary>
    public PartType PartType { get; private set; }

    /// <summary>
    /// Specifies whether the part is included in the price.
    /// </summary>
    public bool IsPartIncluded { get; private set; }

    /// <summary>
    /// Specifies whether the part is subject to sales tax.
    /// </summary>
    public bool IsPartTaxable { get; private set; }

    /// <summary>
    /// Line quantity.
    /// </summary>
    public short? LineQuantity { get; private set; }

    /// <summary>
    /// List unit amount.
    /// </summary>
    public decimal? ListUnitAmount { get; set; }

    /// <summary>
    /// Sale unit amount.
    /// </summary>
    public decimal? SaleUnitAmount { get; set; }

    /// <summary>
    /// Cost unit amount.
    /// </summary>
    public decimal CostUnitAmount { get; private set; }

    /// <summary>
    /// Tax rate percent.
    /// </summary>
    public decimal? PartTaxRatePercent { get; private set; }

    /// <summary>
    /// Part adjustment percent.
    /// </summary>
    public decimal? PartAdjustmentPercent { get; set; }

    /// <summary>
    /// Part betterment percent.
    /// </summary>
    public decimal? PartBettermentPercent { get; set; }

    /// <summary>
    /// Labor type.
    /// </summary>
    public LaborType? LaborType { get; private set; }

    /// <summary>
    /// Specifies whether the lobr is included in the price.
    /// </summary>
    public bool IsLaborIncluded { get; private set; }

    /// <summary>
    /// Labor units.
    /// </summary>
    public decimal? LineUnits { get; private set; }

    /// <summary>
    /// Labor rate amount.
    /// </summary>
    public decimal? ListRateAmount { get; set; }

    /// <summary>
    /// Sale rate amount.
    /// </summary>
    public decimal? SaleRateAmount { get; set; }

    /// <summary>
    /// Part number.
    /// </summary>
    public string PartNumber { get; private set; }

    /// <summary>
    /// Original part number.
    /// </summary>
    public string OriginalPartNumber { get; private set; }
    
    /// <summary>
    /// Partner's line identifier.
    /// </summary>
    public string PartnerLineIdentifier { get; private set; }

    /// <summary>
    /// Supplier name.
    /// </summary>
    public string SupplierName { get; private set; }

    /// <summary>
    /// Supplier's addess line 1.
    /// </summary>
    public string SupplierAddress1 { get; private set; }

    /// <summary>
    /// Supplier's addess line 2.
    /// </summary>
    public string SupplierAddress2 { get; private set; }

    /// <summary>
    /// Supplier's city.
    /// </summary>
    public string SupplierCity { get; private set; }

    /// <summary>
    /// Supplier's state.
    /// </summary>
    public string SupplierStateCode { get; private set; }
    
    /// <summary>
    /// Supplier's zip code.
    /// </summary>
    public string SupplierZipCode { get; private set; }

    /// <summary>
    /// Supplier's primary phone number.
    /// </summary>
    public ContactPhone SupplierPhone1 { get; private set; }

    /// <summary>
    /// Supplier's secondary phone number.
    /// </summary>
    public ContactPhone SupplierPhone2 { get; private set; }

    /// <summary>
    /// Related partner's line identifier.
    /// </summary>
    public string RelatedPartnerLineIdentifier { get; set; }

    /// <summary>
    /// Recycled assembly code.
    /// </summary>
    public string RecycledAssemblyCode { get; set; }
    /// <summary>
    /// Labor Hour
    /// </summary>
    public decimal? LaborHour { get; set; }
    /// <summary>
    /// Refinish  Hour   
    /// </summary>
    public decimal? RefinishHour { get; set; }
    /// <summary>
    /// Add Time List
    /// </summary>
    public List<Object> AddTimeList { get; set; }
    /// <summary>
    /// Flag to indicate if the ciecacode is not found
    /// </summary>
    public bool IsCiecaCodeNotFound { get; set; }
    /// <summary>
    /// For adding new line to ems part price change
    /// </summary>
    public int? NewLineNumber { get; set; }
    /// <summary>
    /// For CM part price alternate webservice
    /// </summary>
    public Guid? ClientID { get; set; }

    /// <summary>
    /// Xml root tag name.
    /// </summary>
    public override string XmlTagRoot
    {
      get
      {
        return XmlTag.Root;
      }
    }

    /// <summary>
    /// Instance XML deserialiation.  To be used by version XmlWriter classes only.
    /// </summary>
    /// <param name="xmlReader">XmlWriter</param>
    /// <param name="versionNumber">Version number</param>
    public override void ReadXml(XmlReader xmlReader, int versionNumber)
    {
      // Elements are read in a fixed order with no version checks; this matches WriteXml only at
      // the newest version, where every element is present.
      PartPriceChangeItemID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.PartPriceChangeItemID);
      this.PartPriceChangeItemType = XmlUtility.ReadRequiredElementAsEnumName<PartPriceChangeItemType>(xmlReader, XmlTag.PartPriceChangeItemType);
      this.PartPriceChangeItemSource = XmlUtility.ReadRequiredElementAsEnumName<PartPriceChangeItemSource>(xmlReader, XmlTag.PartPriceChangeItemSource);
      InvoiceID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.InvoiceID);
      LineNumber = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.LineNumber);
      UniqueSequenceNumber = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.UniqueSequenceNumber);
      DbReference = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.DbReference);
      // ItemDescription, CreatedDateTime, PartType, the inclusion flags and CostUnitAmount are
      // required; a missing element fails the whole read.
      ItemDescription = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ItemDescription);
      CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
      this.OperationType = XmlUtility.ReadOptionalElementAsEnumName<OperationType>(xmlReader, XmlTag.OperationType);
      OriginalPartType = XmlUtility.ReadOptionalElementAsEnumName<PartType>(xmlReader, XmlTag.OriginalPartType);
      this.PartType = XmlUtility.ReadRequiredElementAsEnumName<PartType>(xmlReader, XmlTag.PartType);
      IsPartIncluded = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsPartIncluded);
      IsPartTaxable = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsPartTaxable);
      LineQuantity = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.LineQuantity);
      ListUnitAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.ListUnitAmount);
      SaleUnitAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.SaleUnitAmount);
      CostUnitAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.CostUnitAmount);
      PartTaxRatePercent = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.PartTaxRatePercent);
      PartAdjustmentPercent = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.PartAdjustmentPercent);
      PartBettermentPercent = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.PartBettermentPercent);
      this.LaborType = XmlUtility.ReadOptionalElementAsEnumName<LaborType>(xmlReader, XmlTag.LaborType);
      IsLaborIncluded = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLaborIncluded);
      LineUnits = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.LineUnits);
      ListRateAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.ListRateAmount);
      SaleRateAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.SaleRateAmount);
      PartNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.PartNumber);
      OriginalPartNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OriginalPartNumber);
      PartnerLineIdentifier = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.PartnerLineIdentifier);
      SupplierName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SupplierName);
      SupplierAddress1 = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SupplierAddress1);
      SupplierAddress2 = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SupplierAddress2);
      SupplierCity = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SupplierCity);
      SupplierStateCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SupplierStateCode);
      SupplierZipCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SupplierZipCode);
      // Fresh ContactPhone objects are made so SupplierPhone1 and SupplierPhone2 are never null
      // after reading, which WriteXml asserts; only the Number is restored.
      SupplierPhone1 = new ContactPhone();
      SupplierPhone1.Number = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SupplierPrimaryPhoneNumber);
      SupplierPhone2 = new ContactPhone();
      SupplierPhone2.Number = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SupplierSecondaryPhoneNumber);
      RelatedPartnerLineIdentifier = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RelatedPartnerLineIdentifier);
      RecycledAssemblyCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RecycledAssemblyCode);
    }

    /// <summary>
    /// Instance XML serialization.  To be used by version XmlWriter classes only.
    /// </summary>
    /// <param name="xmlWriter">XmlWriter</param>
    /// <param name="versionNumber">Version number</param>
    public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
    {
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PartPriceChangeItemID, this.PartPriceChangeItemID);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PartPriceChangeItemType, this.PartPriceChangeItemType);
      // The source element is written only from Version20_LornerenPhase2, yet ReadXml requires it,
      // so XML written for an older version does not read back here.
      XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.PartPriceChangeItemSource, versionNumber, CommonPartPriceChangeItemVersion.Version20_LornerenPhase2, this.PartPriceChangeItemSource);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InvoiceID, this.InvoiceID);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LineNumber, this.LineNumber);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.UniqueSequenceNumber, this.UniqueSequenceNumber);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DbReference, this.DbReference);
      // Versions below Version12_OemPartsDataSource expect oemPartNumber and altPartNumber in this
      // position, before itemDescription; newer versions get partNumber later instead.
      if (versionNumber < CommonPartPriceChangeItemVersion.Version12_OemPartsDataSource)
      {
        //**11.3 has support for 9-12-07 EMS 3.0
        //this version expects oem part number and empty alt part number for older eservices versions
        XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OemPartNumber, this.PartNumber);
        // Older readers always receive an empty alternate part number here, whatever PartNumber
        // held.
        XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AltPartNumber, String.Empty);
      }
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ItemDescription, this.ItemDescription);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, this.CreatedDateTime);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OperationType, this.OperationType);
      XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.OriginalPartType, versionNumber, CommonPartPriceChangeItemVersion.Version20_LornerenPhase2, this.OriginalPartType);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PartType, this.PartType);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsPartIncluded, this.IsPartIncluded);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsPartTaxable, this.IsPartTaxable);
      //**We must send back the isAlternate element for our compiled CM versions
      if (versionNumber < CommonPartPriceChangeItemVersion.Version12_OemPartsDataSource)
      {
        // The same older versions also require isAlternate, and it is always written as false.
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsAlternate, false);
      }
      // Below Version13_QuantityMismatch the quantity is required; a null LineQuantity is sent as
      // 1. Newer versions omit the element when it is null.
      if (versionNumber < CommonPartPriceChangeItemVersion.Version13_QuantityMismatch)
      {
        //**Send back the lineQuantity element as a required element defaulting to 1 as CM11.2 will not
        //**send it back if its not present.
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LineQuantity, (this.LineQuantity ?? (short)1));
      }
      else
      {
        XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LineQuantity, this.LineQuantity);
      }
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ListUnitAmount, this.ListUnitAmount);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SaleUnitAmount, this.SaleUnitAmount);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CostUnitAmount, this.CostUnitAmount);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PartTaxRatePercent, this.PartTaxRatePercent);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PartAdjustmentPercent, this.PartAdjustmentPercent);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PartBettermentPercent, this.PartBettermentPercent);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LaborType, this.LaborType);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsLaborIncluded, this.IsLaborIncluded);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LineUnits, this.LineUnits);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ListRateAmount, this.ListRateAmount);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SaleRateAmount, this.SaleRateAmount);
      // The VersionXml writers emit the element only for versions at or above the given threshold,
      // so partNumber and originalPartNumber replace the older oemPartNumber output.
      XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.PartNumber, versionNumber, CommonPartPriceChangeItemVersion.Version12_OemPartsDataSource, this.PartNumber);
      XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.OriginalPartNumber, versionNumber, CommonPartPriceChangeItemVersion.Version12_OemPartsDataSource, this.OriginalPartNumber);
      // The partner line identifier is gated by Version24_RelatedPartnerLineIdentifier, a later
      // threshold than the supplier fields below.
      XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.PartnerLineIdentifier, versionNumber, CommonPartPriceChangeItemVersion.Version24_RelatedPartnerLineIdentifier, this.PartnerLineIdentifier);
      XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.SupplierName, versionNumber, CommonPartPriceChangeItemVersion.Version20_LornerenPhase2, this.SupplierName);
      XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.SupplierAddress1, versionNumber, CommonPartPriceChangeItemVersion.Version20_LornerenPhase2, this.SupplierAddress1);
      XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.SupplierAddress2, versionNumber, CommonPartPriceChangeItemVersion.Version20_LornerenPhase2, this.SupplierAddress2);
      XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.SupplierCity, versionNumber, CommonPartPriceChangeItemVersion.Version20_LornerenPhase2, this.SupplierCity);
      XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.SupplierStateCode, versionNumber, CommonPartPriceChangeItemVersion.Version20_LornerenPhase2, this.SupplierStateCode);
      XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.SupplierZipCode, versionNumber, CommonPartPriceChangeItemVersion.Version20_LornerenPhase2, this.SupplierZipCode);
      // Both phones must be non-null because their Number is dereferenced; every constructor and
      // ReadXml set them.
      Asserter.AssertIsNotNull("SupplierPhone1", this.SupplierPhone1);
      XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.SupplierPrimaryPhoneNumber, versionNumber, CommonPartPriceChangeItemVersion.Version20_LornerenPhase2, this.SupplierPhone1.Number);
      Asserter.AssertIsNotNull("SupplierPhone2", this.SupplierPhone2);
      XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.SupplierSecondaryPhoneNumber, versionNumber, CommonPartPriceChangeItemVersion.Version20_LornerenPhase2, this.SupplierPhone2.Number);
      // Related partner line identifier and recycled assembly code are written only from
      // Version41_PDIEnhancements.
      XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.RelatedPartnerLineIdentifier, versionNumber, CommonPartPriceChangeItemVersion.Version41_PDIEnhancements, this.RelatedPartnerLineIdentifier);
      XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.RecycledAssemblyCode, versionNumber, CommonPartPriceChangeItemVersion.Version41_PDIEnhancements, this.RecycledAssemblyCode);
    }

    private static class XmlTag
    {
      public const string Root = "emsPartPriceChangeItem";
      public const string PartPriceChangeItemID = "partPriceChangeItemID";
      public const string PartPriceChangeItemType = "partPriceChangeItemType";
      public const string PartPriceChangeItemSource = "partPriceChangeItemSource";
      public const string InvoiceID = "invoiceID";
      public const string LineNumber = "lineNumber";
      public const string UniqueSequenceNumber = "uniqueSequenceNumber";
      public const string DbReference = "dbReference";
      public const string OemPartNumber = "oemPartNumber";
      public const string ItemDescription = "itemDescription";
      public const string OriginalPartType = "originalPartType";
      public const string PartType = "partType";
      public const string ListUnitAmount = "listUnitAmount";
      public const string CostUnitAmount = "costUnitAmount";
      public const string LineQuantity = "lineQuantity";
      public const string LaborType = "laborType";
      public const string IsLaborIncluded = "isLaborIncluded";
      public const string OperationType = "operationType";
      public const string LineUnits = "lineUnits";
      public const string AltPartNumber = "altPartNumber";
      public const string IsPartIncluded = "isPartIncluded";
      public const string IsAlternate = "isAlternate";
      public const string IsPartTaxable = "isPartTaxable";
      public const string SaleUnitAmount = "saleUnitAmount";
      public const string ListRateAmount = "listRateAmount";
      public const string SaleRateAmount = "saleRateAmount";
      public const string PartAdjustmentPercent = "partAdjustmentPercent";
      public const string PartBettermentPercent = "partBettermentPercent";
      public const string PartTaxRatePercent = "partTaxRatePercent";
      public const string CreatedDateTime = "createdDateTime";
      public const string PartNumber = "partNumber";
      public const string OriginalPartNumber = "originalPartNumber";
      public const string PartnerLineIdentifier = "partnerLineIdentifier";
      public const string SupplierName = "supplierName";
      public const string SupplierAddress1 = "supplierAddress1";
      public const string SupplierAddress2 = "supplierAddress2";
      public const string SupplierCity = "supplierCity";
      public const string SupplierStateCode = "supplierStateCode";
      public const string SupplierZipCode = "supplierZipCode";
      public const string SupplierPrimaryPhoneNumber = "supplierPrimaryPhoneNumber";
      public const string SupplierSecondaryPhoneNumber = "supplierSecondaryPhoneNumber";
      public const string RelatedPartnerLineIdentifier = "relatedPartnerLineIdentifier";
      public const string RecycledAssemblyCode = "recycledAssemblyCode";
    }
  }
}
