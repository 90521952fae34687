/*
 * Stores one total-loss comparison: the current valuation request, response and status, with a
 * saved request, response and status beside them, plus a saved-info flag. Each property is a plain
 * get/set over its own field. Nothing here copies the current values into the saved ones or
 * compares the two sets.
 */
using System.Xml.Serialization;
using FENSALIX.Common.DomainObjects.TotalLoss.Request;

namespace FENSALIX.Common.DomainObjects.TotalLoss
{
    public class TotalLossComp {
        
        /// <summary>
        /// Requests and responses are stored by reference, so RequestSaved may point at the same
        /// object as VehicleValuationRequestInfo unless the caller assigns a separate one.
        /// </summary>
        private VehicleValuationRequest vehicleValuationRequestField;

        private VehicleValuationResponse vehicleValuationResponseField;

        private TotalLossStatus totalLossStatusField;

        private bool totalLossStatusFieldSpecified;

        private TotalLossStatus totalLossStatusSavedField;

        private bool totalLossStatusSavedFieldSpecified;

        private bool cOInfoSavedField;

        private bool cOInfoSavedFieldSpecified;

        private VehicleValuationRequest requestSavedField;

        private VehicleValuationResponse responseSavedField;

        public VehicleValuationRequest VehicleValuationRequestInfo {
            get {
                return this.vehicleValuationRequestField;
            }
            set {
                this.vehicleValuationRequestField = value;
            }
        }

        public VehicleValuationResponse VehicleValuationResponse {
            get {
                return this.vehicleValuationResponseField;
            }
            set {
                this.vehicleValuationResponseField = value;
            }
        }

        /// <summary>
        /// TotalLossStatus and TotalLossStatusSpecified share a name stem. XmlSerializer therefore
        /// writes the status only while the flag is true, and sets the flag when it reads a status.
        /// </summary>
        public TotalLossStatus TotalLossStatus {
            get {
                return this.totalLossStatusField;
            }
            set {
                this.totalLossStatusField = value;
            }
        }

        public bool TotalLossStatusSpecified {
            get {
                return this.totalLossStatusFieldSpecified;
            }
            set {
                this.totalLossStatusFieldSpecified = value;
            }
        }

        /// <summary>
        /// The saved status has its own flag, TotalLossStatusSavedSpecified, which is set
        /// independently of the current one.
        /// </summary>
        public TotalLossStatus TotalLossStatusSaved {
            get {
                return this.totalLossStatusSavedField;
            }
            set {
                this.totalLossStatusSavedField = value;
            }
        }

        public bool TotalLossStatusSavedSpecified {
            get {
                return this.totalLossStatusSavedFieldSpecified;
            }
            set {
                this.totalLossStatusSavedFieldSpecified = value;
            }
        }

        /// <summary>
        /// A bool whose false value is written only when COInfoSavedSpecified is true, so a missing
        /// value and false can be told apart.
        /// </summary>
        public bool COInfoSaved {
            get {
                return this.cOInfoSavedField;
            }
            set {
                this.cOInfoSavedField = value;
            }
        }

        public bool COInfoSavedSpecified {
            get {
                return this.cOInfoSavedFieldSpecified;
            }
            set {
                this.cOInfoSavedFieldSpecified = value;
            }
        }

        public VehicleValuationRequest RequestSaved {
            get {
                return this.requestSavedField;
            }
            set {
                this.requestSavedField = value;
            }
        }

        public VehicleValuationResponse ResponseSaved {
            get {
                return this.responseSavedField;
            }
            set {
                this.responseSavedField = value;
            }
        }
    }
}
