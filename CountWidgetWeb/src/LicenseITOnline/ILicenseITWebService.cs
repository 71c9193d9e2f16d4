namespace CountWidgetWeb.LicenseITOnline {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://localhost:2121/LicenseIT.Shared/", ConfigurationName="LicenseITOnline.ILicenseITWebService")]
    public interface ILicenseITWebService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:2121/LicenseIT.Shared/ILicenseITWebService/ActivateLicense", ReplyAction="http://localhost:2121/LicenseIT.Shared/ILicenseITWebService/ActivateLicenseResponse")]
        License ActivateLicense(int companyID, string companyLicenseKey, License license);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:2121/LicenseIT.Shared/ILicenseITWebService/CreateLicense", ReplyAction="http://localhost:2121/LicenseIT.Shared/ILicenseITWebService/CreateLicenseResponse")]
        License CreateLicense(int companyID, string companyLicenseKey, int productID, string emailAddress, ProductCategoryEnum productCategory, int sets, int charactersPerSet, bool isTrial, int trialDays, System.DateTime installDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:2121/LicenseIT.Shared/ILicenseITWebService/ValidateProductKey", ReplyAction="http://localhost:2121/LicenseIT.Shared/ILicenseITWebService/ValidateProductKeyResponse")]
        License ValidateProductKey(int companyID, string companyLicenseKey, string productKey, int productID, string emailAddress, ProductCategoryEnum productCategory, int sets, int charactersPerSet, bool isTrial, int trialDays, System.DateTime installDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:2121/LicenseIT.Shared/ILicenseITWebService/ValidateLicense", ReplyAction="http://localhost:2121/LicenseIT.Shared/ILicenseITWebService/ValidateLicenseResponse")]
        License ValidateLicense(int companyID, string companyLicenseKey, License license, int sets, int charactersPerSet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:2121/LicenseIT.Shared/ILicenseITWebService/VerifyActivation", ReplyAction="http://localhost:2121/LicenseIT.Shared/ILicenseITWebService/VerifyActivationResponse")]
        License VerifyActivation(int companyID, string companyLicenseKey, License license);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseTypeEnum", Namespace="http://schemas.datacontract.org/2004/07/ObjectLibrary.Enumerations")]
    public enum LicenseTypeEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotSet = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TimeTrial = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UsesTrial = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Licensed = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductCategoryEnum", Namespace="http://schemas.datacontract.org/2004/07/ObjectLibrary.Enumerations")]
    public enum ProductCategoryEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Trial = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Standard = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pro = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Enterprise = 3,
    }
}
