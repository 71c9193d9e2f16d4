// Stand-in for the LicenseIT licence server (a remote WCF service of another vendor, not available here).
// It serves the contract of the LicenseITOnline proxy (CountWidgetWeb.LicenseITOnline.ILicenseITWebService) on this
// machine over WSHttpBinding without security and refuses every request with a fault: it issues,
// validates and activates no licence.
// Start: mono LicenseIT.exe [address]   (default http://127.0.0.1:2121/LicenseITWebService)

using System;
using System.ServiceModel;
using System.Threading;
using CountWidgetWeb.LicenseITOnline;

namespace LicenseIT
{

    #region class LicenseITServer
    /// <summary>
    /// This class answers every LicenseIT operation with a refusal (Mono passes a fault's reason to
    /// the client only with IncludeExceptionDetailInFaults).
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class LicenseITServer : ILicenseITWebService
    {

        #region Methods

            #region Main(string[] args)
            /// <summary>
            /// This method hosts the server until the process is stopped.
            /// </summary>
            public static void Main(string[] args)
            {
                // the address to listen on
                string address = (args.Length > 0) ? args[0] : "http://127.0.0.1:2121/LicenseITWebService";

                // host the server
                ServiceHost host = new ServiceHost(new LicenseITServer(), new Uri(address));
                host.AddServiceEndpoint(typeof(ILicenseITWebService), new WSHttpBinding(SecurityMode.None), "");
                host.Open();
                Console.WriteLine("LicenseIT stand-in (refuses every request) listening on " + address);

                // wait until stopped
                Thread.Sleep(Timeout.Infinite);
            }
            #endregion

            #region Refuse(int companyID)
            /// <summary>
            /// This method refuses the request of the company passed in.
            /// </summary>
            private static License Refuse(int companyID)
            {
                // refuse
                throw new FaultException("LicenseIT refused the request: company " + companyID + " has no LicenseIT account on this server.");
            }
            #endregion

            public License ActivateLicense(int companyID, string companyLicenseKey, License license) { return Refuse(companyID); }

            public License CreateLicense(int companyID, string companyLicenseKey, int productID, string emailAddress, ProductCategoryEnum productCategory, int sets, int charactersPerSet, bool isTrial, int trialDays, DateTime installDate) { return Refuse(companyID); }

            public License ValidateProductKey(int companyID, string companyLicenseKey, string productKey, int productID, string emailAddress, ProductCategoryEnum productCategory, int sets, int charactersPerSet, bool isTrial, int trialDays, DateTime installDate) { return Refuse(companyID); }

            public License ValidateLicense(int companyID, string companyLicenseKey, License license, int sets, int charactersPerSet) { return Refuse(companyID); }

            public License VerifyActivation(int companyID, string companyLicenseKey, License license) { return Refuse(companyID); }

        #endregion

    }
    #endregion

}
