// Data and event types of the service repair order update service (pip-service-repair-order)
// that ServiceRepairOrderUpdateService, its adapter and the repair order logic and validation
// use and that were not in the tree; written from those callers in the form wsdl.exe gives them.
namespace FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsServiceRepairOrderUpdatePIP {
    using FENSALIX.Common.DomainObjects.AdpDms.Proxies;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Has the same class name as the pip-customer authenticationToken, but it is a separate type
    /// in another CLR namespace and XML namespace. Code that imports both namespaces must qualify
    /// the name.
    /// </summary>
    [XmlType(Namespace="http://www.dmotorworks.com/pip-service-repair-order")]
    public class authenticationToken {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string username { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string password { get; set; }
    }

    /// <summary>
    /// C# does not allow a member to share its enclosing type's name, so the property is named
    /// dealerId1 and the XmlElement name writes it back as a dealerId child element.
    /// </summary>
    [XmlType(Namespace="http://www.dmotorworks.com/pip-service-repair-order")]
    public class dealerId {
        [XmlElement("dealerId", Form=XmlSchemaForm.Unqualified)] public string dealerId1 { get; set; }
    }

    /// <summary>
    /// Answer to read and update: the outcome code and message, plus the order itself when one is
    /// returned.
    /// </summary>
    [XmlType(Namespace="http://www.dmotorworks.com/pip-service-repair-order")]
    public class serviceRepairOrderSaveResult {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public resultCode code { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string message { get; set; }
        /// <summary>
        /// Null when the answer has no serviceRepairOrder element, so callers must check before
        /// reading roNumber, customerParty or vehicle.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public serviceRepairOrder serviceRepairOrder { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-service-repair-order")]
    public class serviceRepairOrder {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string roNumber { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public customerParty customerParty { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public vehicle vehicle { get; set; }
    }

    /// <summary>
    /// Unlike the pip-customer customerParty, this one holds only the party ID.
    /// </summary>
    [XmlType(Namespace="http://www.dmotorworks.com/pip-service-repair-order")]
    public class customerParty {
        /// <summary>
        /// Here the ID sits in an id child element of partyID, not as element text the way
        /// pip-customer partyId holds it.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public partyID partyID { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-service-repair-order")]
    public class partyID {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string id { get; set; }
    }

    /// <summary>
    /// vehicleID and vin are separate optional elements; a null one is left out on write.
    /// </summary>
    [XmlType(Namespace="http://www.dmotorworks.com/pip-service-repair-order")]
    public class vehicle {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string vehicleID { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string vin { get; set; }
    }

    /// <summary>
    /// The lookup result classes from here on share the code and description shape. Each stays its
    /// own class because its XML type name defaults to the class name, so merging or renaming them
    /// changes the type names the serializer uses.
    /// </summary>
    [XmlType(Namespace="http://www.dmotorworks.com/pip-service-repair-order")]
    public class modelResult {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string code { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string description { get; set; }
    }

    /// <summary>
    /// Code and description pair from the dispatch code lookup.
    /// </summary>
    [XmlType(Namespace="http://www.dmotorworks.com/pip-service-repair-order")]
    public class dispatchCodeResult {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string code { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string description { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-service-repair-order")]
    public class dispatchMakeCodeResult {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string code { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string description { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-service-repair-order")]
    public class dispatchMakeCodeDriveResult {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string code { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string description { get; set; }
    }

    /// <summary>
    /// Code and description pair from the labor type help lookup.
    /// </summary>
    [XmlType(Namespace="http://www.dmotorworks.com/pip-service-repair-order")]
    public class helpLaborTypeResult {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string code { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string description { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-service-repair-order")]
    public class helpOpcodeResult {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string code { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string description { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-service-repair-order")]
    public class helpServiceAdvisorResult {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string code { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string description { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-service-repair-order")]
    public class helpTechnicianResult {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string code { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string description { get; set; }
    }

    /// <summary>
    /// Code and description pair from the payment type help lookup.
    /// </summary>
    [XmlType(Namespace="http://www.dmotorworks.com/pip-service-repair-order")]
    public class helpPaymentTypeResult {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string code { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string description { get; set; }
    }

    /// <summary>
    /// Shares its name with the pip-customer readCompletedEventArgs but carries a
    /// serviceRepairOrderSaveResult. The internal constructor passes results, exception, cancel
    /// flag and state to the base class.
    /// </summary>
    public class readCompletedEventArgs : AsyncResultEventArgs<serviceRepairOrderSaveResult> {
        internal readCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <summary>
    /// update returns the same result type as read, so both events expose the same shape.
    /// </summary>
    public class updateCompletedEventArgs : AsyncResultEventArgs<serviceRepairOrderSaveResult> {
        internal updateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <summary>
    /// The lookup events wrap arrays of their result classes, one entry for each code returned.
    /// </summary>
    public class getModelCompletedEventArgs : AsyncResultEventArgs<modelResult[]> {
        internal getModelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class getDispatchCodeCompletedEventArgs : AsyncResultEventArgs<dispatchCodeResult[]> {
        internal getDispatchCodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class getDispatchMakeCodeCompletedEventArgs : AsyncResultEventArgs<dispatchMakeCodeResult[]> {
        internal getDispatchMakeCodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class getDispatchMakeCodeDriveCompletedEventArgs : AsyncResultEventArgs<dispatchMakeCodeDriveResult[]> {
        internal getDispatchMakeCodeDriveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <summary>
    /// Technician lookup; its results are helpTechnicianResult code and description pairs.
    /// </summary>
    public class getHelpTechnicianCompletedEventArgs : AsyncResultEventArgs<helpTechnicianResult[]> {
        internal getHelpTechnicianCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class getHelpServiceAdvisorCompletedEventArgs : AsyncResultEventArgs<helpServiceAdvisorResult[]> {
        internal getHelpServiceAdvisorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class getHelpLaborTypeCompletedEventArgs : AsyncResultEventArgs<helpLaborTypeResult[]> {
        internal getHelpLaborTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <summary>
    /// Payment type lookup; its results are helpPaymentTypeResult entries, in the same pattern as
    /// the other help events.
    /// </summary>
    public class getHelpPaymentTypeCompletedEventArgs : AsyncResultEventArgs<helpPaymentTypeResult[]> {
        internal getHelpPaymentTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

}
