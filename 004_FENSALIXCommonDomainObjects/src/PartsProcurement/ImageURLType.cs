namespace FENSALIX.Common.DomainObjects.PartsProcurement {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.partsportal.example/procurement/common")]
    public class ImageURLType {
        
        private string imageURLField;
        
        private ImageTypeCode imageTypeField;
        
        private bool imageTypeFieldSpecified;
        
        private string imageLengthField;
        
        private string imageWidthField;
        
        private string imageLinkIdField;

        public string imageURL {
            get {
                return this.imageURLField;
            }
            set {
                this.imageURLField = value;
            }
        }

        public ImageTypeCode imageType {
            get {
                return this.imageTypeField;
            }
            set {
                this.imageTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool imageTypeSpecified {
            get {
                return this.imageTypeFieldSpecified;
            }
            set {
                this.imageTypeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string imageLength {
            get {
                return this.imageLengthField;
            }
            set {
                this.imageLengthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string imageWidth {
            get {
                return this.imageWidthField;
            }
            set {
                this.imageWidthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string imageLinkId {
            get {
                return this.imageLinkIdField;
            }
            set {
                this.imageLinkIdField = value;
            }
        }
    }
}
