namespace FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsCustomerVehicleSearchExtractPIP {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dmotorworks.com/pip-extract-customer-vehicle-search")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.dmotorworks.com/pip-extract-customer-vehicle-search", IsNullable=false)]
    public class W2kCustomerVehicleID {
        
        private W2kCustomerVehicleIDRecord[] w2kCustomerVehicleIDRecordsField;
        
        private string errorCodeField;
        
        private string errorMessageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("W2kCustomerVehicleID")]
        public W2kCustomerVehicleIDRecord[] W2kCustomerVehicleIDRecords {
            get {
                return this.w2kCustomerVehicleIDRecordsField;
            }
            set {
                this.w2kCustomerVehicleIDRecordsField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dmotorworks.com/pip-extract-customer-vehicle-search")]
    public class W2kCustomerVehicleIDRecord {
        
        private string addressField;
        
        private string address2Field;
        
        private string aRCustomerField;
        
        private V[] axleNoField;
        
        private string cityField;
        
        private V[] colorField;
        
        private string countryField;
        
        private string countyField;
        
        private string custNoField;
        
        private string dealerField1Field;
        
        private string dealerField2Field;
        
        private string dealerField3Field;
        
        private string dealerField4Field;
        
        private string dealerField5Field;
        
        private string dealerField6Field;
        
        private string dealerField7Field;
        
        private string dealerField8Field;
        
        private string dealerField9Field;
        
        private string dealerField10Field;
        
        private V[] emailAddressField;
        
        private V[] emailDescField;
        
        private V[] engineNoField;
        
        private string errorLevelField;
        
        private string errorMessageField;
        
        private V[] hasHistoryField;
        
        private V[] hasVQField;
        
        private V[] licenseField;
        
        private V[] makeField;
        
        private V[] makeNameField;
        
        private V[] mileageField;
        
        private V[] modelField;
        
        private V[] modelNameField;
        
        private string name1Field;
        
        private string name2Field;
        
        private string partsCustomerField;
        
        private V[] phoneDescField;
        
        private V[] phoneExtField;
        
        private V[] phoneNumberField;
        
        private string preferredContactField;
        
        private string selectionField;
        
        private string serviceCustomerField;
        
        private string stateField;
        
        private V[] stickerNoField;
        
        private V[] stockNoField;
        
        private V[] transmissionNoField;
        
        private V[] unitNoField;
        
        private V[] vehicleListField;
        
        private V[] vehicleTypeField;
        
        private V[] vehicleYearField;
        
        private V[] vINField;
        
        private string zipField;
        
        /// <remarks/>
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        public string Address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }
        
        /// <remarks/>
        public string ARCustomer {
            get {
                return this.aRCustomerField;
            }
            set {
                this.aRCustomerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] AxleNo {
            get {
                return this.axleNoField;
            }
            set {
                this.axleNoField = value;
            }
        }
        
        /// <remarks/>
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] Color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        /// <remarks/>
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        public string County {
            get {
                return this.countyField;
            }
            set {
                this.countyField = value;
            }
        }
        
        /// <remarks/>
        public string CustNo {
            get {
                return this.custNoField;
            }
            set {
                this.custNoField = value;
            }
        }
        
        /// <remarks/>
        public string DealerField1 {
            get {
                return this.dealerField1Field;
            }
            set {
                this.dealerField1Field = value;
            }
        }
        
        /// <remarks/>
        public string DealerField2 {
            get {
                return this.dealerField2Field;
            }
            set {
                this.dealerField2Field = value;
            }
        }
        
        /// <remarks/>
        public string DealerField3 {
            get {
                return this.dealerField3Field;
            }
            set {
                this.dealerField3Field = value;
            }
        }
        
        /// <remarks/>
        public string DealerField4 {
            get {
                return this.dealerField4Field;
            }
            set {
                this.dealerField4Field = value;
            }
        }
        
        /// <remarks/>
        public string DealerField5 {
            get {
                return this.dealerField5Field;
            }
            set {
                this.dealerField5Field = value;
            }
        }
        
        /// <remarks/>
        public string DealerField6 {
            get {
                return this.dealerField6Field;
            }
            set {
                this.dealerField6Field = value;
            }
        }
        
        /// <remarks/>
        public string DealerField7 {
            get {
                return this.dealerField7Field;
            }
            set {
                this.dealerField7Field = value;
            }
        }
        
        /// <remarks/>
        public string DealerField8 {
            get {
                return this.dealerField8Field;
            }
            set {
                this.dealerField8Field = value;
            }
        }
        
        /// <remarks/>
        public string DealerField9 {
            get {
                return this.dealerField9Field;
            }
            set {
                this.dealerField9Field = value;
            }
        }
        
        /// <remarks/>
        public string DealerField10 {
            get {
                return this.dealerField10Field;
            }
            set {
                this.dealerField10Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] EmailDesc {
            get {
                return this.emailDescField;
            }
            set {
                this.emailDescField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] EngineNo {
            get {
                return this.engineNoField;
            }
            set {
                this.engineNoField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorLevel {
            get {
                return this.errorLevelField;
            }
            set {
                this.errorLevelField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] HasHistory {
            get {
                return this.hasHistoryField;
            }
            set {
                this.hasHistoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] HasVQ {
            get {
                return this.hasVQField;
            }
            set {
                this.hasVQField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] License {
            get {
                return this.licenseField;
            }
            set {
                this.licenseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] Make {
            get {
                return this.makeField;
            }
            set {
                this.makeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] MakeName {
            get {
                return this.makeNameField;
            }
            set {
                this.makeNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] Mileage {
            get {
                return this.mileageField;
            }
            set {
                this.mileageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] ModelName {
            get {
                return this.modelNameField;
            }
            set {
                this.modelNameField = value;
            }
        }
        
        /// <remarks/>
        public string Name1 {
            get {
                return this.name1Field;
            }
            set {
                this.name1Field = value;
            }
        }
        
        /// <remarks/>
        public string Name2 {
            get {
                return this.name2Field;
            }
            set {
                this.name2Field = value;
            }
        }
        
        /// <remarks/>
        public string PartsCustomer {
            get {
                return this.partsCustomerField;
            }
            set {
                this.partsCustomerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] PhoneDesc {
            get {
                return this.phoneDescField;
            }
            set {
                this.phoneDescField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] PhoneExt {
            get {
                return this.phoneExtField;
            }
            set {
                this.phoneExtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] PhoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public string PreferredContact {
            get {
                return this.preferredContactField;
            }
            set {
                this.preferredContactField = value;
            }
        }
        
        /// <remarks/>
        public string Selection {
            get {
                return this.selectionField;
            }
            set {
                this.selectionField = value;
            }
        }
        
        /// <remarks/>
        public string ServiceCustomer {
            get {
                return this.serviceCustomerField;
            }
            set {
                this.serviceCustomerField = value;
            }
        }
        
        /// <remarks/>
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] StickerNo {
            get {
                return this.stickerNoField;
            }
            set {
                this.stickerNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] StockNo {
            get {
                return this.stockNoField;
            }
            set {
                this.stockNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] TransmissionNo {
            get {
                return this.transmissionNoField;
            }
            set {
                this.transmissionNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] UnitNo {
            get {
                return this.unitNoField;
            }
            set {
                this.unitNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] VehicleList {
            get {
                return this.vehicleListField;
            }
            set {
                this.vehicleListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] VehicleType {
            get {
                return this.vehicleTypeField;
            }
            set {
                this.vehicleTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] VehicleYear {
            get {
                return this.vehicleYearField;
            }
            set {
                this.vehicleYearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("V", IsNullable=true)]
        public V[] VIN {
            get {
                return this.vINField;
            }
            set {
                this.vINField = value;
            }
        }
        
        /// <remarks/>
        public string Zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dmotorworks.com/pip-extract-customer-vehicle-search")]
    public class V {
        
        private int idxField;
        
        private bool idxFieldSpecified;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Idx {
            get {
                return this.idxField;
            }
            set {
                this.idxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdxSpecified {
            get {
                return this.idxFieldSpecified;
            }
            set {
                this.idxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
