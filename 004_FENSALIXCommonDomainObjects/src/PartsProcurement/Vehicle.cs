namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.partsportal.example/procurement/common")]
    public partial class Vehicle {
        
        private string vinField;
        
        private bool vinDecodeFlagField;
        
        private bool vinDecodeFlagFieldSpecified;
        
        private string motorChapterIdField;
        
        private string motorSubIdField;
        
        private string standardVehicleSetField;
        
        private string vehicleOptionsMapCodeField;
        
        private string vehicleTypeField;
        
        private int yearField;
        
        private bool yearFieldSpecified;
        
        private string makeField;
        
        private string makeCodeField;
        
        private string modelField;
        
        private string modelCodeField;
        
        private string modelNumberField;
        
        private string vehicleEngineCodeField;
        
        private string vehicleEngineDescField;
        
        private long odometerReadingField;
        
        private bool odometerReadingFieldSpecified;
        
        private System.DateTime vehicleProductionDateField;
        
        private bool vehicleProductionDateFieldSpecified;
        
        private string bodyStyleCodeField;
        
        private string bodyStyleField;
        
        private string licensePlateNumField;
        
        private string licensePlateStateField;
        
        private string licensePlateTypeField;
        
        private string paintCodeField;
        
        private string trimCodeField;
        
        private string fensalixVehicleIdField;
        
        /// <remarks/>
        public string vin {
            get {
                return this.vinField;
            }
            set {
                this.vinField = value;
            }
        }
        
        /// <remarks/>
        public bool vinDecodeFlag {
            get {
                return this.vinDecodeFlagField;
            }
            set {
                this.vinDecodeFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vinDecodeFlagSpecified {
            get {
                return this.vinDecodeFlagFieldSpecified;
            }
            set {
                this.vinDecodeFlagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string motorChapterId {
            get {
                return this.motorChapterIdField;
            }
            set {
                this.motorChapterIdField = value;
            }
        }
        
        /// <remarks/>
        public string motorSubId {
            get {
                return this.motorSubIdField;
            }
            set {
                this.motorSubIdField = value;
            }
        }
        
        /// <remarks/>
        public string standardVehicleSet {
            get {
                return this.standardVehicleSetField;
            }
            set {
                this.standardVehicleSetField = value;
            }
        }
        
        /// <remarks/>
        public string vehicleOptionsMapCode {
            get {
                return this.vehicleOptionsMapCodeField;
            }
            set {
                this.vehicleOptionsMapCodeField = value;
            }
        }
        
        /// <remarks/>
        public string vehicleType {
            get {
                return this.vehicleTypeField;
            }
            set {
                this.vehicleTypeField = value;
            }
        }
        
        /// <remarks/>
        public int year {
            get {
                return this.yearField;
            }
            set {
                this.yearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool yearSpecified {
            get {
                return this.yearFieldSpecified;
            }
            set {
                this.yearFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string make {
            get {
                return this.makeField;
            }
            set {
                this.makeField = value;
            }
        }
        
        /// <remarks/>
        public string makeCode {
            get {
                return this.makeCodeField;
            }
            set {
                this.makeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        /// <remarks/>
        public string modelCode {
            get {
                return this.modelCodeField;
            }
            set {
                this.modelCodeField = value;
            }
        }
        
        /// <remarks/>
        public string modelNumber {
            get {
                return this.modelNumberField;
            }
            set {
                this.modelNumberField = value;
            }
        }
        
        /// <remarks/>
        public string vehicleEngineCode {
            get {
                return this.vehicleEngineCodeField;
            }
            set {
                this.vehicleEngineCodeField = value;
            }
        }
        
        /// <remarks/>
        public string vehicleEngineDesc {
            get {
                return this.vehicleEngineDescField;
            }
            set {
                this.vehicleEngineDescField = value;
            }
        }
        
        /// <remarks/>
        public long odometerReading {
            get {
                return this.odometerReadingField;
            }
            set {
                this.odometerReadingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool odometerReadingSpecified {
            get {
                return this.odometerReadingFieldSpecified;
            }
            set {
                this.odometerReadingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime vehicleProductionDate {
            get {
                return this.vehicleProductionDateField;
            }
            set {
                this.vehicleProductionDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vehicleProductionDateSpecified {
            get {
                return this.vehicleProductionDateFieldSpecified;
            }
            set {
                this.vehicleProductionDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string bodyStyleCode {
            get {
                return this.bodyStyleCodeField;
            }
            set {
                this.bodyStyleCodeField = value;
            }
        }
        
        /// <remarks/>
        public string bodyStyle {
            get {
                return this.bodyStyleField;
            }
            set {
                this.bodyStyleField = value;
            }
        }
        
        /// <remarks/>
        public string licensePlateNum {
            get {
                return this.licensePlateNumField;
            }
            set {
                this.licensePlateNumField = value;
            }
        }
        
        /// <remarks/>
        public string licensePlateState {
            get {
                return this.licensePlateStateField;
            }
            set {
                this.licensePlateStateField = value;
            }
        }
        
        /// <remarks/>
        public string licensePlateType {
            get {
                return this.licensePlateTypeField;
            }
            set {
                this.licensePlateTypeField = value;
            }
        }
        
        /// <remarks/>
        public string paintCode {
            get {
                return this.paintCodeField;
            }
            set {
                this.paintCodeField = value;
            }
        }
        
        /// <remarks/>
        public string trimCode {
            get {
                return this.trimCodeField;
            }
            set {
                this.trimCodeField = value;
            }
        }
        
        /// <remarks/>
        public string fensalixVehicleId {
            get {
                return this.fensalixVehicleIdField;
            }
            set {
                this.fensalixVehicleIdField = value;
            }
        }
    }
}
