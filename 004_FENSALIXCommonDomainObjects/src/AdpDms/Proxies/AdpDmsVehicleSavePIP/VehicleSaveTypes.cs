// Data and event types of the vehicle save service (pip-vehicle) that VehicleSaveService, the
// classes of invoice.cs and VehicleConverter use and that were not in the tree; written from
// those callers in the form wsdl.exe gives them.
namespace FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsVehicleSavePIP {
    using FENSALIX.Common.DomainObjects.AdpDms.Proxies;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Both child elements use XmlSchemaForm.Unqualified, so they are written and read without the
    /// pip-vehicle namespace; only the type itself is in that namespace. The same form is used on
    /// every element in this namespace.
    /// </summary>
    [XmlType(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public class authenticationToken {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string username { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string password { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public class dealerId {
        /// <summary>
        /// C# does not allow a member to share its enclosing type's name, so the property is
        /// dealerId1; the XmlElement name puts it back on the wire as "dealerId".
        /// </summary>
        [XmlElement("dealerId", Form=XmlSchemaForm.Unqualified)] public string dealerId1 { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public class vin {
        /// <summary>
        /// Same pattern as dealerId: vin1 is serialized as a "vin" element inside the vin type.
        /// </summary>
        [XmlElement("vin", Form=XmlSchemaForm.Unqualified)] public string vin1 { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public class vehicle {
        /// <summary>
        /// Wraps an inventoryVehicle in a "vehicle" element. Any property typed as this class
        /// therefore gives two nested "vehicle" elements.
        /// </summary>
        [XmlElement("vehicle", Form=XmlSchemaForm.Unqualified)] public inventoryVehicle vehicle1 { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public class vehicleReadRequest {
        /// <summary>
        /// Both keys are plain strings. XmlSerializer leaves out a null string element, so a
        /// request can carry only one of vehicleId or vin.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string vehicleId { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string vin { get; set; }
    }

    /// <summary>
    /// These XmlInclude entries tell XmlSerializer about each derived result type. A value held as
    /// abstractVehicleResult can then be written and read with an xsi:type of the concrete class.
    /// Without an entry, serializing that derived type through the base throws
    /// InvalidOperationException.
    /// </summary>
    [XmlInclude(typeof(coaResult))]
    [XmlInclude(typeof(makeModelResult))]
    [XmlInclude(typeof(vehicleSaveResult))]
    [XmlInclude(typeof(vehicleReadResult))]
    [XmlInclude(typeof(vehicleIdResult))]
    [XmlInclude(typeof(vinExplosionResult))]

    [XmlType(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public abstract class abstractVehicleResult {
        /// <summary>
        /// An enum with no codeSpecified companion, so the code element is always written. If a
        /// response has no code element, the property keeps default(resultCode), which is success.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public resultCode code { get; set; }
        /// <summary>
        /// Free text sent with the code. It is omitted when null.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string message { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public partial class vehicleReadResult : abstractVehicleResult {
        /// <summary>
        /// Typed as the vehicle wrapper, not inventoryVehicle, so the vehicle data sits two
        /// "vehicle" elements deep:
        /// &lt;vehicle&gt;&lt;vehicle&gt;…&lt;/vehicle&gt;&lt;/vehicle&gt;.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public vehicle vehicle { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public partial class vehicleIdResult : abstractVehicleResult {
        /// <summary>
        /// Carries both identifiers, so one result pairs a vehicleId with its vin.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string vehicleId { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string vin { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public partial class vinExplosionResult : abstractVehicleResult {
        /// <summary>
        /// Unlike vehicleReadResult, this holds inventoryVehicle directly, with one "vehicle"
        /// element and no wrapper.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public inventoryVehicle vehicle { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public class option {
        /// <summary>
        /// A code and description pair; either is omitted when null.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string code { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string description { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public class vehiclePrice {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string type { get; set; }
        /// <summary>
        /// A decimal value type, so the amount is always written. If the element is missing on
        /// read, amount stays 0.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public decimal amount { get; set; }
    }

    /// <summary>
    /// XmlSerializer writes enum members by name, so the wire text is "success" or "failure". Any
    /// other text fails deserialization.
    /// </summary>
    [XmlType(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public enum resultCode { success, failure }

    /// <summary>
    /// Member names are the wire values: "customer" or "inventory".
    /// </summary>
    [XmlType(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public enum fileType { customer, inventory }

    /// <summary>
    /// The names are case-sensitive on the wire: "New" and "Used", not lowercase.
    /// </summary>
    [XmlType(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public enum saleClass { New, Used }

    /// <summary>
    /// Wire values are "Purchase", "TradeIn" or "Other".
    /// </summary>
    [XmlType(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public enum inventorySourceCode { Purchase, TradeIn, Other }

    /// <summary>
    /// Wire values are "DriversLicense" or "NationalID".
    /// </summary>
    [XmlType(Namespace="http://www.dmotorworks.com/pip-vehicle")]
    public enum assigningPartyId { DriversLicense, NationalID }

    /// <summary>
    /// The handler signature for the insert completed event. Its args expose the call's
    /// vehicleSaveResult.
    /// </summary>
    public delegate void insertCompletedEventHandler(object sender, insertCompletedEventArgs e);

    /// <summary>
    /// The internal constructor means only this assembly creates these args. Result calls
    /// RaiseExceptionIfNecessary first, then casts results[0] to vehicleSaveResult. A failed or
    /// cancelled call therefore throws instead of returning a value.
    /// </summary>
    public class insertCompletedEventArgs : AsyncResultEventArgs<vehicleSaveResult> {
        internal insertCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void readCompletedEventHandler(object sender, readCompletedEventArgs e);

    /// <summary>
    /// results[0] must hold a vehicleReadResult; any other object makes Result throw
    /// InvalidCastException.
    /// </summary>
    public class readCompletedEventArgs : AsyncResultEventArgs<vehicleReadResult> {
        internal readCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void updateCompletedEventHandler(object sender, updateCompletedEventArgs e);

    /// <summary>
    /// Same result type as insert, so update completions are read the same way.
    /// </summary>
    public class updateCompletedEventArgs : AsyncResultEventArgs<vehicleSaveResult> {
        internal updateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void readBulkCompletedEventHandler(object sender, readBulkCompletedEventArgs e);

    /// <summary>
    /// For bulk reads, results[0] is the whole vehicleReadResult array, not one element. Result
    /// returns that array as is.
    /// </summary>
    public class readBulkCompletedEventArgs : AsyncResultEventArgs<vehicleReadResult[]> {
        internal readBulkCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void insertBulkCompletedEventHandler(object sender, insertBulkCompletedEventArgs e);

    /// <summary>
    /// results[0] holds the full vehicleSaveResult array for the bulk insert.
    /// </summary>
    public class insertBulkCompletedEventArgs : AsyncResultEventArgs<vehicleSaveResult[]> {
        internal insertBulkCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void updateBulkCompletedEventHandler(object sender, updateBulkCompletedEventArgs e);

    /// <summary>
    /// Bulk update completions carry a vehicleSaveResult array in results[0].
    /// </summary>
    public class updateBulkCompletedEventArgs : AsyncResultEventArgs<vehicleSaveResult[]> {
        internal updateBulkCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void getMakeModelCompletedEventHandler(object sender, getMakeModelCompletedEventArgs e);

    /// <summary>
    /// results[0] is a makeModelResult array.
    /// </summary>
    public class getMakeModelCompletedEventArgs : AsyncResultEventArgs<makeModelResult[]> {
        internal getMakeModelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void explodeVINCompletedEventHandler(object sender, explodeVINCompletedEventArgs e);

    /// <summary>
    /// A single vinExplosionResult, not an array.
    /// </summary>
    public class explodeVINCompletedEventArgs : AsyncResultEventArgs<vinExplosionResult> {
        internal explodeVINCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void getVehIdsCompletedEventHandler(object sender, getVehIdsCompletedEventArgs e);

    /// <summary>
    /// results[0] is a vehicleIdResult array, the same shape as getVehIdBulk.
    /// </summary>
    public class getVehIdsCompletedEventArgs : AsyncResultEventArgs<vehicleIdResult[]> {
        internal getVehIdsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void getVehIdCompletedEventHandler(object sender, getVehIdCompletedEventArgs e);

    /// <summary>
    /// A single vehicleIdResult for one lookup.
    /// </summary>
    public class getVehIdCompletedEventArgs : AsyncResultEventArgs<vehicleIdResult> {
        internal getVehIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void getVehIdBulkCompletedEventHandler(object sender, getVehIdBulkCompletedEventArgs e);

    /// <summary>
    /// The same array type as getVehIds, through a separate args class.
    /// </summary>
    public class getVehIdBulkCompletedEventArgs : AsyncResultEventArgs<vehicleIdResult[]> {
        internal getVehIdBulkCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void getCOACompletedEventHandler(object sender, getCOACompletedEventArgs e);

    /// <summary>
    /// results[0] is a coaResult array. Result throws if the call failed.
    /// </summary>
    public class getCOACompletedEventArgs : AsyncResultEventArgs<coaResult[]> {
        internal getCOACompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

}
