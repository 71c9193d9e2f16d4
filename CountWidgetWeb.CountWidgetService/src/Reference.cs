namespace CountWidgetWeb.CountWidgetService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CountWidgetServiceClient : System.ServiceModel.ClientBase<ICountWidgetService>, ICountWidgetService {
        
        public CountWidgetServiceClient() {
        }
        
        public CountWidgetServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CountWidgetServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CountWidgetServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CountWidgetServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public int GetCompanyCount(int companyID, string licenseKey, int targetCompanyID, ObjectLibrary.Enumerations.CountTypeEnum countType) {
            return base.Channel.GetCompanyCount(companyID, licenseKey, targetCompanyID, countType);
        }
        
        public System.Threading.Tasks.Task<int> GetCompanyCountAsync(int companyID, string licenseKey, int targetCompanyID, ObjectLibrary.Enumerations.CountTypeEnum countType) {
            return base.Channel.GetCompanyCountAsync(companyID, licenseKey, targetCompanyID, countType);
        }
        
        public int GetSiteCount(int companyID, string licenseKey, int siteID, ObjectLibrary.Enumerations.CountTypeEnum countType) {
            return base.Channel.GetSiteCount(companyID, licenseKey, siteID, countType);
        }
        
        public System.Threading.Tasks.Task<int> GetSiteCountAsync(int companyID, string licenseKey, int siteID, ObjectLibrary.Enumerations.CountTypeEnum countType) {
            return base.Channel.GetSiteCountAsync(companyID, licenseKey, siteID, countType);
        }
        
        public int GetPageCount(int companyID, string licenseKey, int pageID, ObjectLibrary.Enumerations.CountTypeEnum countType, bool incrementCount) {
            return base.Channel.GetPageCount(companyID, licenseKey, pageID, countType, incrementCount);
        }
        
        public System.Threading.Tasks.Task<int> GetPageCountAsync(int companyID, string licenseKey, int pageID, ObjectLibrary.Enumerations.CountTypeEnum countType, bool incrementCount) {
            return base.Channel.GetPageCountAsync(companyID, licenseKey, pageID, countType, incrementCount);
        }
        
        public int GetWidgetCount(int companyID, string licenseKey, int widgetID, ObjectLibrary.Enumerations.CountTypeEnum countType, bool incrementCounter) {
            return base.Channel.GetWidgetCount(companyID, licenseKey, widgetID, countType, incrementCounter);
        }
        
        public System.Threading.Tasks.Task<int> GetWidgetCountAsync(int companyID, string licenseKey, int widgetID, ObjectLibrary.Enumerations.CountTypeEnum countType, bool incrementCounter) {
            return base.Channel.GetWidgetCountAsync(companyID, licenseKey, widgetID, countType, incrementCounter);
        }
        
        public void IncrementCompanyCount(int companyID, string licenseKey, int targetCompanyID) {
            base.Channel.IncrementCompanyCount(companyID, licenseKey, targetCompanyID);
        }
        
        public System.Threading.Tasks.Task IncrementCompanyCountAsync(int companyID, string licenseKey, int targetCompanyID) {
            return base.Channel.IncrementCompanyCountAsync(companyID, licenseKey, targetCompanyID);
        }
        
        public void IncrementSiteCount(int companyID, string licenseKey, int siteID) {
            base.Channel.IncrementSiteCount(companyID, licenseKey, siteID);
        }
        
        public System.Threading.Tasks.Task IncrementSiteCountAsync(int companyID, string licenseKey, int siteID) {
            return base.Channel.IncrementSiteCountAsync(companyID, licenseKey, siteID);
        }
        
        public void IncrementPageCount(int companyID, string licenseKey, int pageID) {
            base.Channel.IncrementPageCount(companyID, licenseKey, pageID);
        }
        
        public System.Threading.Tasks.Task IncrementPageCountAsync(int companyID, string licenseKey, int pageID) {
            return base.Channel.IncrementPageCountAsync(companyID, licenseKey, pageID);
        }
        
        public void IncrementWidgetCount(int companyID, string licenseKey, int widgetID) {
            base.Channel.IncrementWidgetCount(companyID, licenseKey, widgetID);
        }
        
        public System.Threading.Tasks.Task IncrementWidgetCountAsync(int companyID, string licenseKey, int widgetID) {
            return base.Channel.IncrementWidgetCountAsync(companyID, licenseKey, widgetID);
        }
    }
}

namespace CountWidgetWeb.CountWidgetService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://localhost:8733/LorriFen.Widgets.Shared/", ConfigurationName="CountWidgetService.ICountWidgetService")]
    public interface ICountWidgetService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/GetCompanyCo" +
            "unt", ReplyAction="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/GetCompanyCo" +
            "untResponse")]
        int GetCompanyCount(int companyID, string licenseKey, int targetCompanyID, ObjectLibrary.Enumerations.CountTypeEnum countType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/GetCompanyCo" +
            "unt", ReplyAction="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/GetCompanyCo" +
            "untResponse")]
        System.Threading.Tasks.Task<int> GetCompanyCountAsync(int companyID, string licenseKey, int targetCompanyID, ObjectLibrary.Enumerations.CountTypeEnum countType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/GetSiteCount" +
            "", ReplyAction="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/GetSiteCount" +
            "Response")]
        int GetSiteCount(int companyID, string licenseKey, int siteID, ObjectLibrary.Enumerations.CountTypeEnum countType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/GetSiteCount" +
            "", ReplyAction="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/GetSiteCount" +
            "Response")]
        System.Threading.Tasks.Task<int> GetSiteCountAsync(int companyID, string licenseKey, int siteID, ObjectLibrary.Enumerations.CountTypeEnum countType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/GetPageCount" +
            "", ReplyAction="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/GetPageCount" +
            "Response")]
        int GetPageCount(int companyID, string licenseKey, int pageID, ObjectLibrary.Enumerations.CountTypeEnum countType, bool incrementCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/GetPageCount" +
            "", ReplyAction="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/GetPageCount" +
            "Response")]
        System.Threading.Tasks.Task<int> GetPageCountAsync(int companyID, string licenseKey, int pageID, ObjectLibrary.Enumerations.CountTypeEnum countType, bool incrementCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/GetWidgetCou" +
            "nt", ReplyAction="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/GetWidgetCou" +
            "ntResponse")]
        int GetWidgetCount(int companyID, string licenseKey, int widgetID, ObjectLibrary.Enumerations.CountTypeEnum countType, bool incrementCounter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/GetWidgetCou" +
            "nt", ReplyAction="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/GetWidgetCou" +
            "ntResponse")]
        System.Threading.Tasks.Task<int> GetWidgetCountAsync(int companyID, string licenseKey, int widgetID, ObjectLibrary.Enumerations.CountTypeEnum countType, bool incrementCounter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/IncrementCom" +
            "panyCount", ReplyAction="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/IncrementCom" +
            "panyCountResponse")]
        void IncrementCompanyCount(int companyID, string licenseKey, int targetCompanyID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/IncrementCom" +
            "panyCount", ReplyAction="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/IncrementCom" +
            "panyCountResponse")]
        System.Threading.Tasks.Task IncrementCompanyCountAsync(int companyID, string licenseKey, int targetCompanyID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/IncrementSit" +
            "eCount", ReplyAction="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/IncrementSit" +
            "eCountResponse")]
        void IncrementSiteCount(int companyID, string licenseKey, int siteID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/IncrementSit" +
            "eCount", ReplyAction="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/IncrementSit" +
            "eCountResponse")]
        System.Threading.Tasks.Task IncrementSiteCountAsync(int companyID, string licenseKey, int siteID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/IncrementPag" +
            "eCount", ReplyAction="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/IncrementPag" +
            "eCountResponse")]
        void IncrementPageCount(int companyID, string licenseKey, int pageID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/IncrementPag" +
            "eCount", ReplyAction="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/IncrementPag" +
            "eCountResponse")]
        System.Threading.Tasks.Task IncrementPageCountAsync(int companyID, string licenseKey, int pageID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/IncrementWid" +
            "getCount", ReplyAction="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/IncrementWid" +
            "getCountResponse")]
        void IncrementWidgetCount(int companyID, string licenseKey, int widgetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/IncrementWid" +
            "getCount", ReplyAction="http://localhost:8733/LorriFen.Widgets.Shared/ICountWidgetService/IncrementWid" +
            "getCountResponse")]
        System.Threading.Tasks.Task IncrementWidgetCountAsync(int companyID, string licenseKey, int widgetID);
    }
}
