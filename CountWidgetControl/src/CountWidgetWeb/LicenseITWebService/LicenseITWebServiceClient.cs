namespace CountWidgetWeb.LicenseITWebService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LicenseITWebServiceClient : System.ServiceModel.ClientBase<CountWidgetWeb.LicenseITWebService.ILicenseITWebService>, CountWidgetWeb.LicenseITWebService.ILicenseITWebService {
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
        public CountWidgetControl.LicenseITWebService.License ActivateLicense(int companyID, string companyLicenseKey, CountWidgetControl.LicenseITWebService.License license) {
            return base.Channel.ActivateLicense(companyID, companyLicenseKey, license);
        }
        
        public CountWidgetControl.LicenseITWebService.License CreateLicense(int companyID, string companyLicenseKey, int productID, string emailAddress, CountWidgetControl.LicenseITWebService.ProductCategoryEnum productCategory, int sets, int charactersPerSet, bool isTrial, int trialDays, System.DateTime installDate) {
            return base.Channel.CreateLicense(companyID, companyLicenseKey, productID, emailAddress, productCategory, sets, charactersPerSet, isTrial, trialDays, installDate);
        }
        
        public CountWidgetControl.LicenseITWebService.License ValidateProductKey(int companyID, string companyLicenseKey, string productKey, int productID, string emailAddress, CountWidgetControl.LicenseITWebService.ProductCategoryEnum productCategory, int sets, int charactersPerSet, bool isTrial, int trialDays, System.DateTime installDate) {
            return base.Channel.ValidateProductKey(companyID, companyLicenseKey, productKey, productID, emailAddress, productCategory, sets, charactersPerSet, isTrial, trialDays, installDate);
        }
        
        public CountWidgetControl.LicenseITWebService.License ValidateLicense(int companyID, string companyLicenseKey, CountWidgetControl.LicenseITWebService.License license, int sets, int charactersPerSet) {
            return base.Channel.ValidateLicense(companyID, companyLicenseKey, license, sets, charactersPerSet);
        }
        
        public CountWidgetControl.LicenseITWebService.License VerifyActivation(int companyID, string companyLicenseKey, CountWidgetControl.LicenseITWebService.License license) {
            return base.Channel.VerifyActivation(companyID, companyLicenseKey, license);
        }
    }
}
