#pragma warning disable 1591

namespace CountWidgetWeb.LicenseITOnline {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="License", Namespace="http://schemas.datacontract.org/2004/07/ObjectLibrary.BusinessObjects")]
    public class License : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool activatedField;
        
        private string activationFailedReasonField;
        
        private int companyIDField;
        
        private bool deleteField;
        
        private string emailAddressField;
        
        private System.DateTime installDateField;
        
        private bool isTrialField;
        
        private bool isValidField;
        
        private int licenseIDField;
        
        private LicenseTypeEnum licenseTypeField;
        
        private int maxProductUsesField;
        
        private ProductCategoryEnum productCategoryField;
        
        private int productIDField;
        
        private string productKeyField;
        
        private string productNameField;
        
        private int productUsesField;
        
        private string rawDataField;
        
        private bool requireActivationField;
        
        private int trialDaysField;
        
        private string validationFailedReasonField;
        
        private bool verifiedField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool activated {
            get {
                return this.activatedField;
            }
            set {
                if ((this.activatedField.Equals(value) != true)) {
                    this.activatedField = value;
                    this.RaisePropertyChanged("activated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string activationFailedReason {
            get {
                return this.activationFailedReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.activationFailedReasonField, value) != true)) {
                    this.activationFailedReasonField = value;
                    this.RaisePropertyChanged("activationFailedReason");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int companyID {
            get {
                return this.companyIDField;
            }
            set {
                if ((this.companyIDField.Equals(value) != true)) {
                    this.companyIDField = value;
                    this.RaisePropertyChanged("companyID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool delete {
            get {
                return this.deleteField;
            }
            set {
                if ((this.deleteField.Equals(value) != true)) {
                    this.deleteField = value;
                    this.RaisePropertyChanged("delete");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string emailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.emailAddressField, value) != true)) {
                    this.emailAddressField = value;
                    this.RaisePropertyChanged("emailAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime installDate {
            get {
                return this.installDateField;
            }
            set {
                if ((this.installDateField.Equals(value) != true)) {
                    this.installDateField = value;
                    this.RaisePropertyChanged("installDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool isTrial {
            get {
                return this.isTrialField;
            }
            set {
                if ((this.isTrialField.Equals(value) != true)) {
                    this.isTrialField = value;
                    this.RaisePropertyChanged("isTrial");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool isValid {
            get {
                return this.isValidField;
            }
            set {
                if ((this.isValidField.Equals(value) != true)) {
                    this.isValidField = value;
                    this.RaisePropertyChanged("isValid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int licenseID {
            get {
                return this.licenseIDField;
            }
            set {
                if ((this.licenseIDField.Equals(value) != true)) {
                    this.licenseIDField = value;
                    this.RaisePropertyChanged("licenseID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public LicenseTypeEnum licenseType {
            get {
                return this.licenseTypeField;
            }
            set {
                if ((this.licenseTypeField.Equals(value) != true)) {
                    this.licenseTypeField = value;
                    this.RaisePropertyChanged("licenseType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int maxProductUses {
            get {
                return this.maxProductUsesField;
            }
            set {
                if ((this.maxProductUsesField.Equals(value) != true)) {
                    this.maxProductUsesField = value;
                    this.RaisePropertyChanged("maxProductUses");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ProductCategoryEnum productCategory {
            get {
                return this.productCategoryField;
            }
            set {
                if ((this.productCategoryField.Equals(value) != true)) {
                    this.productCategoryField = value;
                    this.RaisePropertyChanged("productCategory");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int productID {
            get {
                return this.productIDField;
            }
            set {
                if ((this.productIDField.Equals(value) != true)) {
                    this.productIDField = value;
                    this.RaisePropertyChanged("productID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string productKey {
            get {
                return this.productKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.productKeyField, value) != true)) {
                    this.productKeyField = value;
                    this.RaisePropertyChanged("productKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string productName {
            get {
                return this.productNameField;
            }
            set {
                if ((object.ReferenceEquals(this.productNameField, value) != true)) {
                    this.productNameField = value;
                    this.RaisePropertyChanged("productName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int productUses {
            get {
                return this.productUsesField;
            }
            set {
                if ((this.productUsesField.Equals(value) != true)) {
                    this.productUsesField = value;
                    this.RaisePropertyChanged("productUses");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string rawData {
            get {
                return this.rawDataField;
            }
            set {
                if ((object.ReferenceEquals(this.rawDataField, value) != true)) {
                    this.rawDataField = value;
                    this.RaisePropertyChanged("rawData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool requireActivation {
            get {
                return this.requireActivationField;
            }
            set {
                if ((this.requireActivationField.Equals(value) != true)) {
                    this.requireActivationField = value;
                    this.RaisePropertyChanged("requireActivation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int trialDays {
            get {
                return this.trialDaysField;
            }
            set {
                if ((this.trialDaysField.Equals(value) != true)) {
                    this.trialDaysField = value;
                    this.RaisePropertyChanged("trialDays");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string validationFailedReason {
            get {
                return this.validationFailedReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailedReasonField, value) != true)) {
                    this.validationFailedReasonField = value;
                    this.RaisePropertyChanged("validationFailedReason");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool verified {
            get {
                return this.verifiedField;
            }
            set {
                if ((this.verifiedField.Equals(value) != true)) {
                    this.verifiedField = value;
                    this.RaisePropertyChanged("verified");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace CountWidgetWeb.LicenseITOnline {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class LicenseITWebServiceClient : System.ServiceModel.ClientBase<CountWidgetWeb.LicenseITOnline.ILicenseITWebService>, CountWidgetWeb.LicenseITOnline.ILicenseITWebService {
        
        public LicenseITWebServiceClient() {
        }
        
        public LicenseITWebServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LicenseITWebServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LicenseITWebServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LicenseITWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public License ActivateLicense(int companyID, string companyLicenseKey, License license) {
            return base.Channel.ActivateLicense(companyID, companyLicenseKey, license);
        }
        
        public License CreateLicense(int companyID, string companyLicenseKey, int productID, string emailAddress, ProductCategoryEnum productCategory, int sets, int charactersPerSet, bool isTrial, int trialDays, System.DateTime installDate) {
            return base.Channel.CreateLicense(companyID, companyLicenseKey, productID, emailAddress, productCategory, sets, charactersPerSet, isTrial, trialDays, installDate);
        }
        
        public License ValidateProductKey(int companyID, string companyLicenseKey, string productKey, int productID, string emailAddress, ProductCategoryEnum productCategory, int sets, int charactersPerSet, bool isTrial, int trialDays, System.DateTime installDate) {
            return base.Channel.ValidateProductKey(companyID, companyLicenseKey, productKey, productID, emailAddress, productCategory, sets, charactersPerSet, isTrial, trialDays, installDate);
        }
        
        public License ValidateLicense(int companyID, string companyLicenseKey, License license, int sets, int charactersPerSet) {
            return base.Channel.ValidateLicense(companyID, companyLicenseKey, license, sets, charactersPerSet);
        }
        
        public License VerifyActivation(int companyID, string companyLicenseKey, License license) {
            return base.Channel.VerifyActivation(companyID, companyLicenseKey, license);
        }
    }
}

#pragma warning restore 1591
