namespace FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsVehicleSavePIP {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public partial class invoice {
        
        private System.DateTime entryDateField;
        
        private bool entryDateFieldSpecified;
        
        private freight freightField;
        
        private System.DateTime vehicleAcquisitionDateField;
        
        private bool vehicleAcquisitionDateFieldSpecified;
        
        private System.DateTime vehicleOrderNDateField;
        
        private bool vehicleOrderNDateFieldSpecified;
        
        private string vehicleOrderNumberField;
        
        private string vehicleOrderPriorityField;
        
        private string vehicleOrderTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime entryDate {
            get {
                return this.entryDateField;
            }
            set {
                this.entryDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entryDateSpecified {
            get {
                return this.entryDateFieldSpecified;
            }
            set {
                this.entryDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public freight freight {
            get {
                return this.freightField;
            }
            set {
                this.freightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime vehicleAcquisitionDate {
            get {
                return this.vehicleAcquisitionDateField;
            }
            set {
                this.vehicleAcquisitionDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vehicleAcquisitionDateSpecified {
            get {
                return this.vehicleAcquisitionDateFieldSpecified;
            }
            set {
                this.vehicleAcquisitionDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime vehicleOrderNDate {
            get {
                return this.vehicleOrderNDateField;
            }
            set {
                this.vehicleOrderNDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vehicleOrderNDateSpecified {
            get {
                return this.vehicleOrderNDateFieldSpecified;
            }
            set {
                this.vehicleOrderNDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vehicleOrderNumber {
            get {
                return this.vehicleOrderNumberField;
            }
            set {
                this.vehicleOrderNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vehicleOrderPriority {
            get {
                return this.vehicleOrderPriorityField;
            }
            set {
                this.vehicleOrderPriorityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vehicleOrderType {
            get {
                return this.vehicleOrderTypeField;
            }
            set {
                this.vehicleOrderTypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public partial class freight {
        
        private decimal freightInChargeField;
        
        private bool freightInChargeFieldSpecified;
        
        private decimal freightOutChargeField;
        
        private bool freightOutChargeFieldSpecified;
        
        private decimal freightTaxChargeField;
        
        private bool freightTaxChargeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal freightInCharge {
            get {
                return this.freightInChargeField;
            }
            set {
                this.freightInChargeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool freightInChargeSpecified {
            get {
                return this.freightInChargeFieldSpecified;
            }
            set {
                this.freightInChargeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal freightOutCharge {
            get {
                return this.freightOutChargeField;
            }
            set {
                this.freightOutChargeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool freightOutChargeSpecified {
            get {
                return this.freightOutChargeFieldSpecified;
            }
            set {
                this.freightOutChargeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal freightTaxCharge {
            get {
                return this.freightTaxChargeField;
            }
            set {
                this.freightTaxChargeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool freightTaxChargeSpecified {
            get {
                return this.freightTaxChargeFieldSpecified;
            }
            set {
                this.freightTaxChargeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public partial class inventoryVehicle {
        
        private string axleCodeField;
        
        private int axleCountField;
        
        private bool axleCountFieldSpecified;
        
        private string bodyStyleField;
        
        private string brakeSystemField;
        
        private string cabTypeField;
        
        private string certifiedPreownedIndField;
        
        private string certifiedPreownedNumberField;
        
        private string chassisField;
        
        private string colorField;
        
        private string dealerBodyStyleField;
        
        private System.DateTime deliveryDateField;

        private bool deliveryDateFieldSpecified;
        
        private int deliveryMileageField;
        
        private bool deliveryMileageFieldSpecified;
        
        private int doorsQuantityField;
        
        private bool doorsQuantityFieldSpecified;
        
        private string engineNumberField;
        
        private string engineTypeField;
        
        private string exteriorColorField;
        
        private string fleetVehicleIdField;
        
        private string frontTireCodeField;
        
        private string gMRPOCodeField;
        
        private string ignitionKeyNumberField;
        
        private string interiorColorField;
        
        private string licensePlateNoField;
        
        private string makeField;
        
        private string modelField;
        
        private string modelAbrevField;
        
        private string modelDescriptionField;
        
        private string modelDlrAbbrField;
        
        private string modelNoField;
        
        private string modelNoDlrAbbrField;
        
        private string modelTypeField;
        
        private string modelVINAbbrField;
        
        private string modelYearField;
        
        private int numberOfEngineCylindersField;
        
        private bool numberOfEngineCylindersFieldSpecified;
        
        private int odometerStatusField;
        
        private bool odometerStatusFieldSpecified;
        
        private option[] optionsField;
        
        private string rearTireCodeField;
        
        private string restraintSystemField;
        
        private saleClass saleClassField;
        
        private bool saleClassFieldSpecified;
        
        private string saleClassValueField;
        
        private inventorySourceCode sourceCodeField;
        
        private bool sourceCodeFieldSpecified;
        
        private string sourceCodeValueField;
        
        private string sourceDescriptionField;
        
        private string standardEquipmentField;
        
        private string stickerNumberField;
        
        private string transmissionTypeField;
        
        private string trimCodeField;
        
        private string vINField;
        
        private string vehicleNoteField;
        
        private vehiclePrice[] vehiclePriceField;
        
        private string vehicleStatusField;
        
        private string vehicleStockField;
        
        private string vehicleWeightField;
        
        private System.DateTime warrantyExpDateField;
        
        private bool warrantyExpDateFieldSpecified;
        
        private string wheelbaseField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string axleCode {
            get {
                return this.axleCodeField;
            }
            set {
                this.axleCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int axleCount {
            get {
                return this.axleCountField;
            }
            set {
                this.axleCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool axleCountSpecified {
            get {
                return this.axleCountFieldSpecified;
            }
            set {
                this.axleCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bodyStyle {
            get {
                return this.bodyStyleField;
            }
            set {
                this.bodyStyleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string brakeSystem {
            get {
                return this.brakeSystemField;
            }
            set {
                this.brakeSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cabType {
            get {
                return this.cabTypeField;
            }
            set {
                this.cabTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string certifiedPreownedInd {
            get {
                return this.certifiedPreownedIndField;
            }
            set {
                this.certifiedPreownedIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string certifiedPreownedNumber {
            get {
                return this.certifiedPreownedNumberField;
            }
            set {
                this.certifiedPreownedNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string chassis {
            get {
                return this.chassisField;
            }
            set {
                this.chassisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dealerBodyStyle {
            get {
                return this.dealerBodyStyleField;
            }
            set {
                this.dealerBodyStyleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime deliveryDate {
            get {
                return this.deliveryDateField;
            }
            set {
                this.deliveryDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deliveryDateSpecified {
            get {
                return this.deliveryDateFieldSpecified;
            }
            set {
                this.deliveryDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int deliveryMileage {
            get {
                return this.deliveryMileageField;
            }
            set {
                this.deliveryMileageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deliveryMileageSpecified {
            get {
                return this.deliveryMileageFieldSpecified;
            }
            set {
                this.deliveryMileageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int doorsQuantity {
            get {
                return this.doorsQuantityField;
            }
            set {
                this.doorsQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doorsQuantitySpecified {
            get {
                return this.doorsQuantityFieldSpecified;
            }
            set {
                this.doorsQuantityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string engineNumber {
            get {
                return this.engineNumberField;
            }
            set {
                this.engineNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string engineType {
            get {
                return this.engineTypeField;
            }
            set {
                this.engineTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string exteriorColor {
            get {
                return this.exteriorColorField;
            }
            set {
                this.exteriorColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fleetVehicleId {
            get {
                return this.fleetVehicleIdField;
            }
            set {
                this.fleetVehicleIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string frontTireCode {
            get {
                return this.frontTireCodeField;
            }
            set {
                this.frontTireCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GMRPOCode {
            get {
                return this.gMRPOCodeField;
            }
            set {
                this.gMRPOCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ignitionKeyNumber {
            get {
                return this.ignitionKeyNumberField;
            }
            set {
                this.ignitionKeyNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string interiorColor {
            get {
                return this.interiorColorField;
            }
            set {
                this.interiorColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string licensePlateNo {
            get {
                return this.licensePlateNoField;
            }
            set {
                this.licensePlateNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string make {
            get {
                return this.makeField;
            }
            set {
                this.makeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modelAbrev {
            get {
                return this.modelAbrevField;
            }
            set {
                this.modelAbrevField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modelDescription {
            get {
                return this.modelDescriptionField;
            }
            set {
                this.modelDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modelDlrAbbr {
            get {
                return this.modelDlrAbbrField;
            }
            set {
                this.modelDlrAbbrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modelNo {
            get {
                return this.modelNoField;
            }
            set {
                this.modelNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modelNoDlrAbbr {
            get {
                return this.modelNoDlrAbbrField;
            }
            set {
                this.modelNoDlrAbbrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modelType {
            get {
                return this.modelTypeField;
            }
            set {
                this.modelTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modelVINAbbr {
            get {
                return this.modelVINAbbrField;
            }
            set {
                this.modelVINAbbrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int numberOfEngineCylinders {
            get {
                return this.numberOfEngineCylindersField;
            }
            set {
                this.numberOfEngineCylindersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfEngineCylindersSpecified {
            get {
                return this.numberOfEngineCylindersFieldSpecified;
            }
            set {
                this.numberOfEngineCylindersFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int odometerStatus {
            get {
                return this.odometerStatusField;
            }
            set {
                this.odometerStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool odometerStatusSpecified {
            get {
                return this.odometerStatusFieldSpecified;
            }
            set {
                this.odometerStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("options", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public option[] options {
            get {
                return this.optionsField;
            }
            set {
                this.optionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rearTireCode {
            get {
                return this.rearTireCodeField;
            }
            set {
                this.rearTireCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string restraintSystem {
            get {
                return this.restraintSystemField;
            }
            set {
                this.restraintSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public saleClass saleClass {
            get {
                return this.saleClassField;
            }
            set {
                this.saleClassField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool saleClassSpecified {
            get {
                return this.saleClassFieldSpecified;
            }
            set {
                this.saleClassFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saleClassValue {
            get {
                return this.saleClassValueField;
            }
            set {
                this.saleClassValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public inventorySourceCode sourceCode {
            get {
                return this.sourceCodeField;
            }
            set {
                this.sourceCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sourceCodeSpecified {
            get {
                return this.sourceCodeFieldSpecified;
            }
            set {
                this.sourceCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sourceCodeValue {
            get {
                return this.sourceCodeValueField;
            }
            set {
                this.sourceCodeValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sourceDescription {
            get {
                return this.sourceDescriptionField;
            }
            set {
                this.sourceDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string standardEquipment {
            get {
                return this.standardEquipmentField;
            }
            set {
                this.standardEquipmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stickerNumber {
            get {
                return this.stickerNumberField;
            }
            set {
                this.stickerNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string transmissionType {
            get {
                return this.transmissionTypeField;
            }
            set {
                this.transmissionTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string trimCode {
            get {
                return this.trimCodeField;
            }
            set {
                this.trimCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VIN {
            get {
                return this.vINField;
            }
            set {
                this.vINField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vehicleNote {
            get {
                return this.vehicleNoteField;
            }
            set {
                this.vehicleNoteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vehiclePrice", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public vehiclePrice[] vehiclePrice {
            get {
                return this.vehiclePriceField;
            }
            set {
                this.vehiclePriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vehicleStatus {
            get {
                return this.vehicleStatusField;
            }
            set {
                this.vehicleStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vehicleStock {
            get {
                return this.vehicleStockField;
            }
            set {
                this.vehicleStockField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vehicleWeight {
            get {
                return this.vehicleWeightField;
            }
            set {
                this.vehicleWeightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime warrantyExpDate {
            get {
                return this.warrantyExpDateField;
            }
            set {
                this.warrantyExpDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool warrantyExpDateSpecified {
            get {
                return this.warrantyExpDateFieldSpecified;
            }
            set {
                this.warrantyExpDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string wheelbase {
            get {
                return this.wheelbaseField;
            }
            set {
                this.wheelbaseField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public partial class individualOwnerParty {
        
        private alternatePartyId idField;
        
        private string nameField;
        
        private int tradeInMileageField;
        
        private bool tradeInMileageFieldSpecified;
        
        private string tradeInVehicleStockField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public alternatePartyId id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int tradeInMileage {
            get {
                return this.tradeInMileageField;
            }
            set {
                this.tradeInMileageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tradeInMileageSpecified {
            get {
                return this.tradeInMileageFieldSpecified;
            }
            set {
                this.tradeInMileageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tradeInVehicleStock {
            get {
                return this.tradeInVehicleStockField;
            }
            set {
                this.tradeInVehicleStockField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public partial class alternatePartyId {
        
        private assigningPartyId assigningPartyIdField;
        private bool assigningPartyIdFieldSpecified;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public assigningPartyId assigningPartyId {
            get {
                return this.assigningPartyIdField;
            }
            set {
                this.assigningPartyIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool assigningPartyIdSpecified {
            get {
                return this.assigningPartyIdFieldSpecified;
            }
            set {
                this.assigningPartyIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public partial class coaResult : abstractVehicleResult {
        
        private string accountField;
        
        private string accountNameField;
        
        private string acctTypeField;
        
        private string companyField;
        
        private string subTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accountName {
            get {
                return this.accountNameField;
            }
            set {
                this.accountNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string acctType {
            get {
                return this.acctTypeField;
            }
            set {
                this.acctTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string subType {
            get {
                return this.subTypeField;
            }
            set {
                this.subTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public partial class makeModelResult : abstractVehicleResult {
        
        private string makeCodeField;
        
        private string makeFullNameField;
        
        private string modelCodeField;
        
        private string modelFullNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string makeCode {
            get {
                return this.makeCodeField;
            }
            set {
                this.makeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string makeFullName {
            get {
                return this.makeFullNameField;
            }
            set {
                this.makeFullNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modelCode {
            get {
                return this.modelCodeField;
            }
            set {
                this.modelCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modelFullName {
            get {
                return this.modelFullNameField;
            }
            set {
                this.modelFullNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public partial class vehicleSaveResult : abstractVehicleResult {
        
        private vehicle vehicleField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public vehicle vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
    }
}
