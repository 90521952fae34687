using System;
using System.Xml.Serialization;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;
using System.ComponentModel;
namespace FENSALIX.Common.DomainObjects.IdM {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/IdM/user")]
    [System.Xml.Serialization.XmlRootAttribute("AddApplicationMessage", Namespace="http://services.example/IdM/user", IsNullable=false)]
    public class AddApplicationType {
        
        private string loginIDField;
        
        private string applicationIDField;
        
        private System.Xml.XmlElement[] anyField;

        public string LoginID {
            get {
                return this.loginIDField;
            }
            set {
                this.loginIDField = value;
            }
        }

        public string ApplicationID {
            get {
                return this.applicationIDField;
            }
            set {
                this.applicationIDField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/SOA/commontypes")]
    public class Address {
        
        private string typeOfAddressField;
        
        private string address1Field;
        
        private string address2Field;
        
        private string cityField;
        
        private string stateProvinceField;
        
        private string postalCodeField;
        
        private string countryCodeField;
        
        private string countyField;
        
        private System.Xml.XmlElement[] anyField;

        public string TypeOfAddress {
            get {
                return this.typeOfAddressField;
            }
            set {
                this.typeOfAddressField = value;
            }
        }

        public string Address1 {
            get {
                return this.address1Field;
            }
            set {
                this.address1Field = value;
            }
        }

        public string Address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }

        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }

        public string StateProvince {
            get {
                return this.stateProvinceField;
            }
            set {
                this.stateProvinceField = value;
            }
        }

        public string PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }

        public string CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }

        public string County {
            get {
                return this.countyField;
            }
            set {
                this.countyField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/SOA/fault/v1")]
    [System.Xml.Serialization.XmlRootAttribute("BaseFault", Namespace="http://services.example/SOA/fault/v1", IsNullable=false)]
    public class BaseFaultType {
        
        private string userMessageField;
        
        private string logMessageField;
        
        private bool mustUnderstandChildField;
        
        private string levelField;
        
        private System.Xml.XmlElement anyField;

        public BaseFaultType() {
            this.mustUnderstandChildField = false;
        }

        public string UserMessage {
            get {
                return this.userMessageField;
            }
            set {
                this.userMessageField = value;
            }
        }

        public string LogMessage {
            get {
                return this.logMessageField;
            }
            set {
                this.logMessageField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool MustUnderstandChild {
            get {
                return this.mustUnderstandChildField;
            }
            set {
                this.mustUnderstandChildField = value;
            }
        }

        public string Level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/SOA/commontypes")]
    public class CommPhone {
        
        private string typeOfContactPhoneField;
        
        private string phoneNumberField;
        
        private System.Xml.XmlElement[] anyField;

        public string TypeOfContactPhone {
            get {
                return this.typeOfContactPhoneField;
            }
            set {
                this.typeOfContactPhoneField = value;
            }
        }

        public string PhoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/SOA/commontypes")]
    public class Communications {
        
        private CommPhone commPhoneField;
        
        private string commEmailField;
        
        private Address addressField;
        
        private string websiteField;
        
        private bool preferredIndField;
        
        private bool preferredIndFieldSpecified;
        
        private System.Xml.XmlElement[] anyField;

        public CommPhone CommPhone {
            get {
                return this.commPhoneField;
            }
            set {
                this.commPhoneField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string CommEmail {
            get {
                return this.commEmailField;
            }
            set {
                this.commEmailField = value;
            }
        }

        public Address Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string Website {
            get {
                return this.websiteField;
            }
            set {
                this.websiteField = value;
            }
        }

        public bool PreferredInd {
            get {
                return this.preferredIndField;
            }
            set {
                this.preferredIndField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreferredIndSpecified {
            get {
                return this.preferredIndFieldSpecified;
            }
            set {
                this.preferredIndFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/IdM/company")]
    [System.Xml.Serialization.XmlRootAttribute("CompanyInfo", Namespace="http://services.example/IdM/company", IsNullable=false)]
    public class CompanyInfoType {
        
        private string nameField;
        
        private string typeOfField;
        
        private long iDField;
        
        private InsCompanyInfo insCompanyInfoField;
        
        private IDInfo[] secondaryIDListField;
        
        private Communications[] communicationsListField;
        
        private int contractedUsersField;
        
        private int remainingUsersField;
        
        private EntitlementType[] applicationEntitlementListField;
        
        private EntitlementType[] entitlementListField;
        
        private ExtensionData extensionDataField;
        
        private System.Xml.XmlElement[] anyField;

        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        public string TypeOf {
            get {
                return this.typeOfField;
            }
            set {
                this.typeOfField = value;
            }
        }

        public long ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public InsCompanyInfo InsCompanyInfo {
            get {
                return this.insCompanyInfoField;
            }
            set {
                this.insCompanyInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://services.example/SOA/commontypes", IsNullable=false)]
        public IDInfo[] SecondaryIDList {
            get {
                return this.secondaryIDListField;
            }
            set {
                this.secondaryIDListField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://services.example/SOA/commontypes", IsNullable=false)]
        public Communications[] CommunicationsList {
            get {
                return this.communicationsListField;
            }
            set {
                this.communicationsListField = value;
            }
        }

        public int ContractedUsers {
            get {
                return this.contractedUsersField;
            }
            set {
                this.contractedUsersField = value;
            }
        }

        public int RemainingUsers {
            get {
                return this.remainingUsersField;
            }
            set {
                this.remainingUsersField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Entitlement", Namespace="http://services.example/IdM/entitlement", IsNullable=false)]
        public EntitlementType[] ApplicationEntitlementList {
            get {
                return this.applicationEntitlementListField;
            }
            set {
                this.applicationEntitlementListField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Entitlement", Namespace="http://services.example/IdM/entitlement", IsNullable=false)]
        public EntitlementType[] EntitlementList {
            get {
                return this.entitlementListField;
            }
            set {
                this.entitlementListField = value;
            }
        }

        public ExtensionData ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/IdM/user")]
    [System.Xml.Serialization.XmlRootAttribute("CreateInitialUserMessage", Namespace="http://services.example/IdM/user", IsNullable=false)]
    public class CreateInitialUserMessageType {
        
        private string invitationKeyField;
        
        private string accessCodeField;
        
        private UserInfoType userInfoField;
        
        private string passwordField;
        
        private string applicationIDField;
        
        private System.Xml.XmlElement[] anyField;

        public string InvitationKey {
            get {
                return this.invitationKeyField;
            }
            set {
                this.invitationKeyField = value;
            }
        }

        public string AccessCode {
            get {
                return this.accessCodeField;
            }
            set {
                this.accessCodeField = value;
            }
        }

        public UserInfoType UserInfo {
            get {
                return this.userInfoField;
            }
            set {
                this.userInfoField = value;
            }
        }

        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }

        public string ApplicationID {
            get {
                return this.applicationIDField;
            }
            set {
                this.applicationIDField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/IdM/user")]
    [System.Xml.Serialization.XmlRootAttribute("CreateUserMessage", Namespace="http://services.example/IdM/user", IsNullable=false)]
    public class CreateUserType {
        
        private UserInfoType userInfoField;
        
        private string passwordField;
        
        private bool adminOnlyField;
        
        private string applicationIDField;
        
        private System.Xml.XmlElement[] anyField;

        public UserInfoType UserInfo {
            get {
                return this.userInfoField;
            }
            set {
                this.userInfoField = value;
            }
        }

        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }

        public bool AdminOnly {
            get {
                return this.adminOnlyField;
            }
            set {
                this.adminOnlyField = value;
            }
        }

        public string ApplicationID {
            get {
                return this.applicationIDField;
            }
            set {
                this.applicationIDField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/IdM/enrichment")]
    public class EnrichmentRequestType {
        
        private UserInfoType userInfoField;
        
        private CompanyInfoType companyInfoField;
        
        private LocationInfoType[] locationsField;
        
        private ExtensionData logonExtensionDataField;
        
        private System.Xml.XmlElement[] anyField;

        public UserInfoType UserInfo {
            get {
                return this.userInfoField;
            }
            set {
                this.userInfoField = value;
            }
        }

        public CompanyInfoType CompanyInfo {
            get {
                return this.companyInfoField;
            }
            set {
                this.companyInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Location", Namespace="http://services.example/IdM/location", IsNullable=false)]
        public LocationInfoType[] Locations {
            get {
                return this.locationsField;
            }
            set {
                this.locationsField = value;
            }
        }

        public ExtensionData LogonExtensionData {
            get {
                return this.logonExtensionDataField;
            }
            set {
                this.logonExtensionDataField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/IdM/enrichment")]
    public class EnrichmentResponseType {
        
        private ExtensionData userExtensionDataField;
        
        private ExtensionData companyExtensionDataField;
        
        private LocationExtensionData[] locationExtensionDataField;
        
        private ExtensionData logonExtensionDataField;
        
        private System.Xml.XmlElement[] anyField;

        public ExtensionData UserExtensionData {
            get {
                return this.userExtensionDataField;
            }
            set {
                this.userExtensionDataField = value;
            }
        }

        public ExtensionData CompanyExtensionData {
            get {
                return this.companyExtensionDataField;
            }
            set {
                this.companyExtensionDataField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public LocationExtensionData[] LocationExtensionData {
            get {
                return this.locationExtensionDataField;
            }
            set {
                this.locationExtensionDataField = value;
            }
        }

        public ExtensionData LogonExtensionData {
            get {
                return this.logonExtensionDataField;
            }
            set {
                this.logonExtensionDataField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/IdM/entitlement")]
    public class EntitlementType {
        
        private string entitlementIDField;
        
        private string entitlementDescriptionField;
        
        private string statusField;
        
        private System.DateTime expirationField;
        
        private bool expirationFieldSpecified;
        
        private System.Xml.XmlElement[] anyField;

        public string EntitlementID {
            get {
                return this.entitlementIDField;
            }
            set {
                this.entitlementIDField = value;
            }
        }

        public string EntitlementDescription {
            get {
                return this.entitlementDescriptionField;
            }
            set {
                this.entitlementDescriptionField = value;
            }
        }

        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Expiration {
            get {
                return this.expirationField;
            }
            set {
                this.expirationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpirationSpecified {
            get {
                return this.expirationFieldSpecified;
            }
            set {
                this.expirationFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/SOA/commontypes")]
    public class ExtensionData {
        
        private System.Xml.XmlElement[] anyField;

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/SOA/commontypes")]
    public class IDInfo {
        
        private string iDQualifierCodeField;
        
        private string iDNumField;
        
        private System.Xml.XmlElement[] anyField;

        public string IDQualifierCode {
            get {
                return this.iDQualifierCodeField;
            }
            set {
                this.iDQualifierCodeField = value;
            }
        }

        public string IDNum {
            get {
                return this.iDNumField;
            }
            set {
                this.iDNumField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/SOA/infrastructuremessage/v1")]
    public class InfrastructureMessageType {
        
        private string messageIDField;
        
        private System.DateTime sourceTimeStampField;
        
        private RoutingInfo[] routingInfoListField;
        
        private Payload payloadField;
        
        private Payload[] attachmentListField;
        
        private System.Xml.XmlElement[] anyField;

        public string MessageID {
            get {
                return this.messageIDField;
            }
            set {
                this.messageIDField = value;
            }
        }

        public System.DateTime SourceTimeStamp {
            get {
                return this.sourceTimeStampField;
            }
            set {
                this.sourceTimeStampField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public RoutingInfo[] RoutingInfoList {
            get {
                return this.routingInfoListField;
            }
            set {
                this.routingInfoListField = value;
            }
        }

        public Payload Payload {
            get {
                return this.payloadField;
            }
            set {
                this.payloadField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Attachment", IsNullable=false)]
        public Payload[] AttachmentList {
            get {
                return this.attachmentListField;
            }
            set {
                this.attachmentListField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/IdM/enrichment")]
    public class LocationExtensionData {
        
        private long locationIDField;
        
        private ExtensionData extensionDataField;
        
        private System.Xml.XmlElement[] anyField;

        public long LocationID {
            get {
                return this.locationIDField;
            }
            set {
                this.locationIDField = value;
            }
        }

        public ExtensionData ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/IdM/location")]
    [System.Xml.Serialization.XmlRootAttribute("LocationInfo", Namespace="http://services.example/IdM/location", IsNullable=false)]
    public class LocationInfoType {
        
        private string nameField;
        
        private string typeOfField;
        
        private string statusField;
        
        private InsCompanyInfo insCompanyInfoField;
        
        private System.DateTime expirationField;
        
        private bool expirationFieldSpecified;
        
        private long iDField;
        
        private IDInfo[] secondaryIDListField;
        
        private long companyIDField;
        
        private Communications[] communicationsListField;
        
        private ExtensionData extensionDataField;
        
        private System.Xml.XmlElement[] anyField;

        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        public string TypeOf {
            get {
                return this.typeOfField;
            }
            set {
                this.typeOfField = value;
            }
        }

        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public InsCompanyInfo InsCompanyInfo {
            get {
                return this.insCompanyInfoField;
            }
            set {
                this.insCompanyInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Expiration {
            get {
                return this.expirationField;
            }
            set {
                this.expirationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpirationSpecified {
            get {
                return this.expirationFieldSpecified;
            }
            set {
                this.expirationFieldSpecified = value;
            }
        }

        public long ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://services.example/SOA/commontypes", IsNullable=false)]
        public IDInfo[] SecondaryIDList {
            get {
                return this.secondaryIDListField;
            }
            set {
                this.secondaryIDListField = value;
            }
        }

        public long CompanyID {
            get {
                return this.companyIDField;
            }
            set {
                this.companyIDField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://services.example/SOA/commontypes", IsNullable=false)]
        public Communications[] CommunicationsList {
            get {
                return this.communicationsListField;
            }
            set {
                this.communicationsListField = value;
            }
        }

        public ExtensionData ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/IdM/logon")]
    [System.Xml.Serialization.XmlRootAttribute("LogonRequest", Namespace="http://services.example/IdM/logon", IsNullable=false)]
    public class LogonRequestType {
        
        private string applicationCodeField;
        
        private string applicationNameField;
        
        private string applicationVersionField;
        
        private ExtensionData extensionDataField;
        
        private System.Xml.XmlElement[] anyField;

        public string ApplicationCode {
            get {
                return this.applicationCodeField;
            }
            set {
                this.applicationCodeField = value;
            }
        }

        public string ApplicationName {
            get {
                return this.applicationNameField;
            }
            set {
                this.applicationNameField = value;
            }
        }

        public string ApplicationVersion {
            get {
                return this.applicationVersionField;
            }
            set {
                this.applicationVersionField = value;
            }
        }

        public ExtensionData ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
}
