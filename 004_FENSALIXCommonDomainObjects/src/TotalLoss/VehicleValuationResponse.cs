/*
 * Holds a valuation result: cash and salvage values with Specified flags, a validation date, an
 * id, the response text and a format marker. Each member only stores what it is given.
 */
using System;
using System.Xml.Serialization;

namespace FENSALIX.Common.DomainObjects.TotalLoss
{
    public class VehicleValuationResponse
    {
        /// <summary>
        /// A float keeps about seven significant digits: 98765.43 is stored as 98765.4296875.
        /// </summary>
        private float cashValueField;

        private bool cashValueFieldSpecified;

        private float salvageValueField;

        private bool salvageValueFieldSpecified;

        private System.DateTime validationDateField;

        private string idField;

        private string responseField;

        private object isXMLFormatField;

        public float CashValue {
            get {
                return this.cashValueField;
            }
            set {
                this.cashValueField = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps this flag out of the XML. XmlSerializer writes CashValue only while the
        /// flag is true, so a zero value set without the flag is not written.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool CashValueSpecified {
            get {
                return this.cashValueFieldSpecified;
            }
            set {
                this.cashValueFieldSpecified = value;
            }
        }

        public float SalvageValue {
            get {
                return this.salvageValueField;
            }
            set {
                this.salvageValueField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool SalvageValueSpecified {
            get {
                return this.salvageValueFieldSpecified;
            }
            set {
                this.salvageValueFieldSpecified = value;
            }
        }

        /// <summary>
        /// Has no DataType and no Specified flag, so the full date and time is always written, and
        /// DateTime.MinValue is written when it was never set.
        /// </summary>
        public System.DateTime ValidationDate {
            get {
                return this.validationDateField;
            }
            set {
                this.validationDateField = value;
            }
        }

        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public string Response {
            get {
                return this.responseField;
            }
            set {
                this.responseField = value;
            }
        }

        /// <summary>
        /// Typed as object, so its runtime type goes into an xsi:type attribute when it is
        /// serialized.
        /// </summary>
        public object IsXMLFormat {
            get {
                return this.isXMLFormatField;
            }
            set {
                this.isXMLFormatField = value;
            }
        }
    }
}
