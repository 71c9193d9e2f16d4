#region using statements

using LorriFen.Widgets.CountWidget.CountWidgetService;
using LorriFen.Widgets.OutBoxWidget.OutBoxWidgetService;
using LorriFen.Widgets.Shared.Delegates;
using LorriFen.Widgets.Shared.Interfaces;
using LorriFen.Widgets.Shared.Util;
using LorriFen.Widgets.StorageWidget.StorageWidgetService;
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Windows.Forms;

#endregion

namespace LorriFen.Widgets.WebService.DataService
{
    #region Class Program
    /// <summary>
    /// This class represents a Windows Forms Application meant to host the
    /// widget webservices this does not shield the webservices from db access
    /// from other IP addresses. To shield the webservices use an IIS webserver.
    /// This is just for testing the web services right now.
    /// </summary>
    internal static class Program
    {

        #region Methods

            
            #region CountWidgetServiceHost_Faulted(object sender, EventArgs e)
            private static void CountWidgetServiceHost_Faulted(object sender, EventArgs e)
            {

            }
            #endregion

            #region OutBoxWidgetServiceHost_Faulted(object sender, EventArgs e)
            private static void OutBoxWidgetServiceHost_Faulted(object sender, EventArgs e)
            {

            }
            #endregion

            #region StorageWidgetServiceHost_Faulted(object sender, EventArgs e)
            private static void StorageWidgetServiceHost_Faulted(object sender, EventArgs e)
            {

            }
            #endregion

            #region Main()
            /// <summary>
            /// The main entry point for the application.
            /// </summary>
            [STAThread]
            static void Main()
            {
                // Locals
                ServiceHost hostCountWidgetService = null;
                ServiceHost hostStorageWidgetService = null;
                ServiceHost hostOutBoxWidgetService = null;
    
                try
                {
                    // Create a new form
                    DataServiceHostForm form = new DataServiceHostForm();

                    // Create the CountWidgetService
                    CountWidgetService countWidgetService = new CountWidgetService();

                    // get the IP Address
                    string ipAddress = ConfigurationHelper.ReadAppSetting("IPAddress", false, "");

                    // The Host URI address can NOT be entered from here, instead put it in the App.Config file
                    // baseAddress in the settings
                    string baseAddress = "http://[IPAddress]:8484/CountWidgetService".Replace("[IPAddress]", ipAddress);

                    // wire up the ShowMessageOnServerCallBack
                    countWidgetService.ShowMessageOnServer = new ShowMessageOnServerCallBack(form.ShowMessage);

                    // Create a ServiceHost for the CountWidgetService type.
                    hostCountWidgetService = new ServiceHost(countWidgetService);

                    // Create a WSHttpBinding that represents a web service options.
                    WSHttpBinding binding = new WSHttpBinding(SecurityMode.None);

                    // Other way to get around security problems with messages.
                    binding.Security.Message.EstablishSecurityContext = false;

                    // Add a service endpoint to the host providing the service contract,
                    // binding and address endpoint will listen on
                    hostCountWidgetService.AddServiceEndpoint(typeof(ICountWidgetService), binding, baseAddress);

                    // Create ServiceMetadataBehavior which allows meta data obtain, ie: wsdl
                    ServiceMetadataBehavior metadataBehavior = new ServiceMetadataBehavior();
                    metadataBehavior.HttpGetEnabled = true;

                    // The Host address can NOT be entered from here, instead put it in the App.Config file
                    // This is the mexAddress
                    string mexAddress = "http://[IPAddress]:8484/CountWidgetService/mex".Replace("[IPAddress]", ipAddress);

                    // convert to a URI
                    Uri mexUri = new Uri(mexAddress);
                    metadataBehavior.HttpGetUrl = mexUri;

                    // communicate to client this service supports policy version 1.5 with WSE or WCF
                    typeof(MetadataExporter).GetProperty("PolicyVersion")?.SetValue(metadataBehavior.MetadataExporter, PolicyVersion.Policy15); // Mono's MetadataExporter has no PolicyVersion

                    // Set behavior of the service host which allows client libraries to be generated
                    hostCountWidgetService.Description.Behaviors.Add(metadataBehavior);

                    // if there is a fault
                    hostCountWidgetService.Faulted += new EventHandler(CountWidgetServiceHost_Faulted);

                    // Add Meta data endpoint so the client can generate proxy based on this endpoint
                    hostCountWidgetService.AddServiceEndpoint("IMetadataExchange", MetadataExchangeBindings.CreateMexHttpBinding(), mexAddress);

                    // Open the ServiceHost to begin listening for messages.
                    hostCountWidgetService.Open();

                    // show the message
                    countWidgetService.ShowMessageOnServer("CountWidgetService is running and listening on:");

                    // loop through the endpoints
                    foreach (ServiceEndpoint endpoint in hostCountWidgetService.Description.Endpoints)
                    {
                        // show the endpoint information
                        countWidgetService.ShowMessageOnServer(endpoint.Address.ToString() + " - " + endpoint.Binding.Name);
                    }

                    // Create the StorageWidgetService
                    StorageWidgetService storageWidgetService = new StorageWidgetService();

                    // The Host URI address can NOT be entered from here, instead put it in the App.Config file
                    // baseAddress in the settings
                    baseAddress = "http://[IPAddress]:8485/StorageWidgetService".Replace("[IPAddress]", ipAddress);

                    // wire up the ShowMessageOnServerCallBack
                    storageWidgetService.ShowMessageOnServer = new ShowMessageOnServerCallBack(form.ShowMessage);

                    // Create a ServiceHost for the StorageWidgetService type.
                    hostStorageWidgetService = new ServiceHost(storageWidgetService);

                    // Add a service endpoint to the host providing the service contract,
                    // binding and address endpoint will listen on
                    hostStorageWidgetService.AddServiceEndpoint(typeof(IStorageWidgetService), binding, baseAddress);

                    // Create ServiceMetadataBehavior which allows meta data obtain, ie: wsdl
                    metadataBehavior = new ServiceMetadataBehavior();
                    metadataBehavior.HttpGetEnabled = true;

                    // The Host address can NOT be entered from here, instead put it in the App.Config file
                    // This is the mexAddress
                    mexAddress = "http://[IPAddress]:8485/StorageWidgetService/mex".Replace("[IPAddress]", ipAddress);

                    // convert to a URI
                    mexUri = new Uri(mexAddress);
                    metadataBehavior.HttpGetUrl = mexUri;

                    // communicate to client this service supports policy version 1.5 with WSE or WCF
                    typeof(MetadataExporter).GetProperty("PolicyVersion")?.SetValue(metadataBehavior.MetadataExporter, PolicyVersion.Policy15); // Mono's MetadataExporter has no PolicyVersion

                    // Set behavior of the service host which allows client libraries to be generated
                    hostStorageWidgetService.Description.Behaviors.Add(metadataBehavior);

                    // if there is a fault
                    hostStorageWidgetService.Faulted += new EventHandler(StorageWidgetServiceHost_Faulted);

                    // Add Meta data endpoint so the client can generate proxy based on this endpoint
                    hostStorageWidgetService.AddServiceEndpoint("IMetadataExchange", MetadataExchangeBindings.CreateMexHttpBinding(), mexAddress);

                    // Open the ServiceHost to begin listening for messages.
                    hostStorageWidgetService.Open();

                    // show the message
                    storageWidgetService.ShowMessageOnServer("StorageWidgetService is running and listening on:");

                    // loop through the endpoints
                    foreach (ServiceEndpoint endpoint in hostStorageWidgetService.Description.Endpoints)
                    {
                        // show the endpoint information
                        storageWidgetService.ShowMessageOnServer(endpoint.Address.ToString() + " - " + endpoint.Binding.Name);
                    }

                    // Create the OutBoxWidgetService
                    OutBoxWidgetService outBoxWidgetService = new OutBoxWidgetService();

                    // The Host URI address can NOT be entered from here, instead put it in the App.Config file
                    // baseAddress in the settings
                    baseAddress = "http://[IPAddress]:8486/OutBoxWidgetService".Replace("[IPAddress]", ipAddress);

                    // wire up the ShowMessageOnServerCallBack
                    outBoxWidgetService.ShowMessageOnServer = new ShowMessageOnServerCallBack(form.ShowMessage);

                    // Create a ServiceHost for the OutBoxWidgetService type.
                    hostOutBoxWidgetService = new ServiceHost(outBoxWidgetService);

                    // Add a service endpoint to the host providing the service contract,
                    // binding and address endpoint will listen on
                    hostOutBoxWidgetService.AddServiceEndpoint(typeof(IOutBoxWidgetService), binding, baseAddress);

                    // Create ServiceMetadataBehavior which allows meta data obtain, ie: wsdl
                    metadataBehavior = new ServiceMetadataBehavior();
                    metadataBehavior.HttpGetEnabled = true;

                    // The Host address can NOT be entered from here, instead put it in the App.Config file
                    // This is the mexAddress
                    mexAddress = "http://[IPAddress]:8486/OutBoxWidgetService/mex".Replace("[IPAddress]", ipAddress);

                    // convert to a URI
                    mexUri = new Uri(mexAddress);
                    metadataBehavior.HttpGetUrl = mexUri;

                    // communicate to client this service supports policy version 1.5 with WSE or WCF
                    typeof(MetadataExporter).GetProperty("PolicyVersion")?.SetValue(metadataBehavior.MetadataExporter, PolicyVersion.Policy15); // Mono's MetadataExporter has no PolicyVersion

                    // Set behavior of the service host which allows client libraries to be generated
                    hostOutBoxWidgetService.Description.Behaviors.Add(metadataBehavior);

                    // if there is a fault
                    hostOutBoxWidgetService.Faulted += new EventHandler(OutBoxWidgetServiceHost_Faulted);

                    // Add Meta data endpoint so the client can generate proxy based on this endpoint
                    hostOutBoxWidgetService.AddServiceEndpoint("IMetadataExchange", MetadataExchangeBindings.CreateMexHttpBinding(), mexAddress);

                    // Open the ServiceHost to begin listening for messages.
                    hostOutBoxWidgetService.Open();

                    // show the message
                    outBoxWidgetService.ShowMessageOnServer("OutBoxWidgetService is running and listening on:");

                    // loop through the endpoints
                    foreach (ServiceEndpoint endpoint in hostOutBoxWidgetService.Description.Endpoints)
                    {
                        // show the endpoint information
                        outBoxWidgetService.ShowMessageOnServer(endpoint.Address.ToString() + " - " + endpoint.Binding.Name);
                    }

                    // ShowDialog
                    form.ShowDialog();
                }
                finally
                {
                    // closing
                    if (hostCountWidgetService != null)
                    {
                        if (hostCountWidgetService.State == CommunicationState.Faulted)
                        {
                            // Abort
                            hostCountWidgetService.Abort();
                        }
                        else
                        {
                            // Close
                            hostCountWidgetService.Close();
                        }
                    }

                    // closing
                    if (hostStorageWidgetService != null)
                    {
                        if (hostStorageWidgetService.State == CommunicationState.Faulted)
                        {
                            // Abort
                            hostStorageWidgetService.Abort();
                        }
                        else
                        {
                            // Close
                            hostStorageWidgetService.Close();
                        }
                    }

                    // closing
                    if (hostOutBoxWidgetService != null)
                    {
                        if (hostOutBoxWidgetService.State == CommunicationState.Faulted)
                        {
                            // Abort
                            hostOutBoxWidgetService.Abort();
                        }
                        else
                        {
                            // Close
                            hostOutBoxWidgetService.Close();
                        }
                    }

                    // Exit the application
                    Application.Exit();
                }
            }
            #endregion
        
        #endregion

    }
    #endregion

}
