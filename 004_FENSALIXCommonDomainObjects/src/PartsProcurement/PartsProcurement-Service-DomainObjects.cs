using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.partsportal.example/procurement/common")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class Supplier {
    
    private long supplierIdField;
    
    private string locationNumberField;
    
    private string supplierNameField;
    
    private Location supplierAddressField;
    
    private Phone[] phoneNumbersField;
    
    private string averageDeliveryDaysField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public long supplierId {
        get {
            return this.supplierIdField;
        }
        set {
            this.supplierIdField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public string locationNumber {
        get {
            return this.locationNumberField;
        }
        set {
            this.locationNumberField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public string supplierName {
        get {
            return this.supplierNameField;
        }
        set {
            this.supplierNameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public Location supplierAddress {
        get {
            return this.supplierAddressField;
        }
        set {
            this.supplierAddressField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("phoneNumbers")]
    public Phone[] phoneNumbers {
        get {
            return this.phoneNumbersField;
        }
        set {
            this.phoneNumbersField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public string averageDeliveryDays {
        get {
            return this.averageDeliveryDaysField;
        }
        set {
            this.averageDeliveryDaysField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.partsportal.example/ProcurementServices/ws")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SearchQuoteResponse : ProcurementResponse {
    
    private Quote[] quoteField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Quote", Namespace="http://services.partsportal.example/procurement/quote")]
    public Quote[] Quote {
        get {
            return this.quoteField;
        }
        set {
            this.quoteField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.partsportal.example/procurement/common")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SupplierIdentifiers {
    
    private long supplierIdField;
    
    private string supplierNameField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public long supplierId {
        get {
            return this.supplierIdField;
        }
        set {
            this.supplierIdField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public string supplierName {
        get {
            return this.supplierNameField;
        }
        set {
            this.supplierNameField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://services.partsportal.example/ProcurementServices/ws")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SearchPORequest : ProcurementRequest
{

    private PurchaseOrderIdentifier purchaseOrderIdentifierField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://services.partsportal.example/procurement/po")]
    public PurchaseOrderIdentifier PurchaseOrderIdentifier
    {
        get
        {
            return this.purchaseOrderIdentifierField;
        }
        set
        {
            this.purchaseOrderIdentifierField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.partsportal.example/procurement/common")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SupplierIndividualStatusType
{

    private long supplierIdField;

    private string supplierNameField;

    private ProcessingStatus statusField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public long supplierId
    {
        get
        {
            return this.supplierIdField;
        }
        set
        {
            this.supplierIdField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public string supplierName
    {
        get
        {
            return this.supplierNameField;
        }
        set
        {
            this.supplierNameField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public ProcessingStatus status
    {
        get
        {
            return this.statusField;
        }
        set
        {
            this.statusField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.partsportal.example/procurement/common")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class ShippingLocation
{

    private string locationIdField;

    private string locationNameField;

    private Location addressField;

    private Phone[] phoneNumbersField;

    private ShippingLocationType locationTypeField;

    private bool locationTypeFieldSpecified;

    private PersonName contactPersonField;

    /// <remarks/>
    public string locationId
    {
        get
        {
            return this.locationIdField;
        }
        set
        {
            this.locationIdField = value;
        }
    }

    /// <remarks/>
    public string locationName
    {
        get
        {
            return this.locationNameField;
        }
        set
        {
            this.locationNameField = value;
        }
    }

    /// <remarks/>
    public Location address
    {
        get
        {
            return this.addressField;
        }
        set
        {
            this.addressField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("phoneNumbers")]
    public Phone[] phoneNumbers
    {
        get
        {
            return this.phoneNumbersField;
        }
        set
        {
            this.phoneNumbersField = value;
        }
    }

    /// <remarks/>
    public ShippingLocationType locationType
    {
        get
        {
            return this.locationTypeField;
        }
        set
        {
            this.locationTypeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool locationTypeSpecified
    {
        get
        {
            return this.locationTypeFieldSpecified;
        }
        set
        {
            this.locationTypeFieldSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public PersonName contactPerson
    {
        get
        {
            return this.contactPersonField;
        }
        set
        {
            this.contactPersonField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.partsportal.example/procurement/common")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SupplierRelationship
{

    private long supplierIdField;

    private string supplierNameField;

    private string vendorLocationIdField;

    private string descriptionField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public long supplierId
    {
        get
        {
            return this.supplierIdField;
        }
        set
        {
            this.supplierIdField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public string supplierName
    {
        get
        {
            return this.supplierNameField;
        }
        set
        {
            this.supplierNameField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public string vendorLocationId
    {
        get
        {
            return this.vendorLocationIdField;
        }
        set
        {
            this.vendorLocationIdField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute()]
    public string description
    {
        get
        {
            return this.descriptionField;
        }
        set
        {
            this.descriptionField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.partsportal.example/procurement/quote")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SupplierResponseQuote
{

    private long supplierIdField;

    private string supplierQuoteNumberField;

    private long respQuoteIdField;

    private bool respQuoteIdFieldSpecified;

    private string commentsField;

    private QuoteStatus quoteResponseStatusField;

    private bool quoteResponseStatusFieldSpecified;

    private System.DateTime quoteExpiryDateField;

    private bool quoteExpiryDateFieldSpecified;

    private double respFreightAmountField;

    private bool respFreightAmountFieldSpecified;

    private double respTaxAmountField;

    private bool respTaxAmountFieldSpecified;

    private double totalRespQuotePriceField;

    private bool totalRespQuotePriceFieldSpecified;

    private int totalRespQuoteQtyField;

    private bool totalRespQuoteQtyFieldSpecified;

    private SupplierResponseQuoteItem[] listQuoteItemResponseField;

    private ShippingLocation[] shipFromLocationField;

    private string aroVendorCodeField;

    private string aroDealerCodeField;

    private string referenceField1Field;

    private string referenceField2Field;

    private string referenceField3Field;

    private string referenceField4Field;

    private string referenceField5Field;

    /// <remarks/>
    public long supplierId
    {
        get
        {
            return this.supplierIdField;
        }
        set
        {
            this.supplierIdField = value;
        }
    }

    /// <remarks/>
    public string supplierQuoteNumber
    {
        get
        {
            return this.supplierQuoteNumberField;
        }
        set
        {
            this.supplierQuoteNumberField = value;
        }
    }

    /// <remarks/>
    public long respQuoteId
    {
        get
        {
            return this.respQuoteIdField;
        }
        set
        {
            this.respQuoteIdField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool respQuoteIdSpecified
    {
        get
        {
            return this.respQuoteIdFieldSpecified;
        }
        set
        {
            this.respQuoteIdFieldSpecified = value;
        }
    }

    /// <remarks/>
    public string comments
    {
        get
        {
            return this.commentsField;
        }
        set
        {
            this.commentsField = value;
        }
    }

    /// <remarks/>
    public QuoteStatus quoteResponseStatus
    {
        get
        {
            return this.quoteResponseStatusField;
        }
        set
        {
            this.quoteResponseStatusField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool quoteResponseStatusSpecified
    {
        get
        {
            return this.quoteResponseStatusFieldSpecified;
        }
        set
        {
            this.quoteResponseStatusFieldSpecified = value;
        }
    }

    /// <remarks/>
    public System.DateTime quoteExpiryDate
    {
        get
        {
            return this.quoteExpiryDateField;
        }
        set
        {
            this.quoteExpiryDateField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool quoteExpiryDateSpecified
    {
        get
        {
            return this.quoteExpiryDateFieldSpecified;
        }
        set
        {
            this.quoteExpiryDateFieldSpecified = value;
        }
    }

    /// <remarks/>
    public double respFreightAmount
    {
        get
        {
            return this.respFreightAmountField;
        }
        set
        {
            this.respFreightAmountField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool respFreightAmountSpecified
    {
        get
        {
            return this.respFreightAmountFieldSpecified;
        }
        set
        {
            this.respFreightAmountFieldSpecified = value;
        }
    }

    /// <remarks/>
    public double respTaxAmount
    {
        get
        {
            return this.respTaxAmountField;
        }
        set
        {
            this.respTaxAmountField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool respTaxAmountSpecified
    {
        get
        {
            return this.respTaxAmountFieldSpecified;
        }
        set
        {
            this.respTaxAmountFieldSpecified = value;
        }
    }

    /// <remarks/>
    public double totalRespQuotePrice
    {
        get
        {
            return this.totalRespQuotePriceField;
        }
        set
        {
            this.totalRespQuotePriceField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool totalRespQuotePriceSpecified
    {
        get
        {
            return this.totalRespQuotePriceFieldSpecified;
        }
        set
        {
            this.totalRespQuotePriceFieldSpecified = value;
        }
    }

    /// <remarks/>
    public int totalRespQuoteQty
    {
        get
        {
            return this.totalRespQuoteQtyField;
        }
        set
        {
            this.totalRespQuoteQtyField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool totalRespQuoteQtySpecified
    {
        get
        {
            return this.totalRespQuoteQtyFieldSpecified;
        }
        set
        {
            this.totalRespQuoteQtyFieldSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("listQuoteItemResponse", IsNullable = true)]
    public SupplierResponseQuoteItem[] listQuoteItemResponse
    {
        get
        {
            return this.listQuoteItemResponseField;
        }
        set
        {
            this.listQuoteItemResponseField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("shipFromLocation")]
    public ShippingLocation[] shipFromLocation
    {
        get
        {
            return this.shipFromLocationField;
        }
        set
        {
            this.shipFromLocationField = value;
        }
    }

    /// <remarks/>
    public string aroVendorCode
    {
        get
        {
            return this.aroVendorCodeField;
        }
        set
        {
            this.aroVendorCodeField = value;
        }
    }

    /// <remarks/>
    public string aroDealerCode
    {
        get
        {
            return this.aroDealerCodeField;
        }
        set
        {
            this.aroDealerCodeField = value;
        }
    }

    /// <remarks/>
    public string referenceField1
    {
        get
        {
            return this.referenceField1Field;
        }
        set
        {
            this.referenceField1Field = value;
        }
    }

    /// <remarks/>
    public string referenceField2
    {
        get
        {
            return this.referenceField2Field;
        }
        set
        {
            this.referenceField2Field = value;
        }
    }

    /// <remarks/>
    public string referenceField3
    {
        get
        {
            return this.referenceField3Field;
        }
        set
        {
            this.referenceField3Field = value;
        }
    }

    /// <remarks/>
    public string referenceField4
    {
        get
        {
            return this.referenceField4Field;
        }
        set
        {
            this.referenceField4Field = value;
        }
    }

    /// <remarks/>
    public string referenceField5
    {
        get
        {
            return this.referenceField5Field;
        }
        set
        {
            this.referenceField5Field = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.partsportal.example/ProcurementServices/ws")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SearchQuoteRequest : ProcurementRequest {
    
    private QuoteIdentifier quoteIdentifierField;

    private bool includeOriginalQuoteRequestField;
    
    private bool includeSupplierResponseField;

    /// <remarks/>
    public SearchQuoteRequest() {
        this.includeOriginalQuoteRequestField = true;
        this.includeSupplierResponseField = true;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="http://services.partsportal.example/procurement/quote")]
    public QuoteIdentifier QuoteIdentifier {
        get {
            return this.quoteIdentifierField;
        }
        set {
            this.quoteIdentifierField = value;
        }
    }

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(true)]
    public bool includeOriginalQuoteRequest
    {
        get
        {
            return this.includeOriginalQuoteRequestField;
        }
        set
        {
            this.includeOriginalQuoteRequestField = value;
        }
    }
    
    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(true)]
    public bool includeSupplierResponse {
        get {
            return this.includeSupplierResponseField;
        }
        set {
            this.includeSupplierResponseField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://services.partsportal.example/ProcurementServices/ws")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SearchPOResponse : ProcurementResponse {
    
    private PurchaseOrder[] purchaseOrderField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("PurchaseOrder", Namespace="http://services.partsportal.example/procurement/po")]
    public PurchaseOrder[] PurchaseOrder {
        get {
            return this.purchaseOrderField;
        }
        set {
            this.purchaseOrderField = value;
        }
    }
}

}
