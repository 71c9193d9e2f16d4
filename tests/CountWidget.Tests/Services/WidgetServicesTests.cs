/*
 * Hosts CountWidgetService, OutBoxWidgetService and StorageWidgetService one at a time over WCF on
 * a free loopback port and calls them as remote clients, then checks the rows they wrote through
 * the gateway. CallHosted owns each host's lifetime and runs it, together with the client calls
 * passed in, on a separate thread, rethrowing any failure on the test thread. Each test saves its
 * own company first, and the random tag in names and keys keeps its rows apart from other tests'
 * rows in the shared database. Gateway checks of what the services wrote come after CallHosted
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.ServiceModel;
using System.Threading;
using LorriFen.Widgets.Shared.Interfaces;
using ObjectLibrary.BusinessObjects;
using ObjectLibrary.Enumerations;
using Xunit;
using CountService = LorriFen.Widgets.CountWidget.CountWidgetService.CountWidgetService;
using CountWidgetServiceClient = CountWidgetWeb.CountWidgetService.CountWidgetServiceClient;
using OutBoxService = LorriFen.Widgets.OutBoxWidget.OutBoxWidgetService.OutBoxWidgetService;
using StorageService = LorriFen.Widgets.StorageWidget.StorageWidgetService.StorageWidgetService;

namespace CountWidget.Tests.Services
{
    // The services hosted as the DataService hosts them (a ServiceHost over the singleton, WSHttpBinding with
    // SecurityMode.None), on a free local port, against the database scripts/db.sh loads.
    public class WidgetServicesTests
    {
        private readonly DataGateway.Gateway gateway = new DataGateway.Gateway();
        /// <summary>
        /// The first 12 hex digits of a GUID, added to every name and key the test saves.
        /// </summary>
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 12);

        // Mono's WCF opens a TransactionScope on the thread that opens a WSHttpBinding host or
        // client and only completes it at Close, so that thread's later database calls fail: the
        // host and its client run on a thread of their own, the gateway calls stay on this one.
        private static void CallHosted(object service, Type contract, Action<WSHttpBinding, EndpointAddress> calls)
        {
            // Carries an exception from the worker thread, assertion failures included, back to
            // the caller with its original stack trace.
            ExceptionDispatchInfo error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    // Binding to port 0 lets the system pick a free port; the listener is stopped
                    // before the host opens so the port is free for the host.
                    TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                    listener.Start();
                    int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                    listener.Stop();
                    // The endpoint path is the contract's name, e.g. /ICountWidgetService on the
                    // chosen port.
                    EndpointAddress address = new EndpointAddress("http://127.0.0.1:" + port + "/" + contract.Name);
                    WSHttpBinding binding = new WSHttpBinding(SecurityMode.None);
                    binding.Security.Message.EstablishSecurityContext = false;
                    ServiceHost host = new ServiceHost(service);
                    host.AddServiceEndpoint(contract, binding, address.Uri);
                    host.Open();
                    // Closing in finally frees the port even when an assertion inside calls
                    // throws.
                    try { calls(binding, address); }
                    finally { host.Close(); }
                }
                catch (Exception e)
                {
                    error = ExceptionDispatchInfo.Capture(e);
                }
            });
            thread.Start();
            // Blocks until the host is closed, so no WCF work is still running when the test's
            // gateway calls resume.
            thread.Join();
            // Rethrows here, on the test thread, so xUnit reports the failure.
            error?.Throw();
        }

        /// <summary>
        /// A null licenseKey gives a company with no key at all, which the OutBox test needs for
        /// its refusals.
        /// </summary>
        private Company NewCompany(string licenseKey)
        {
            Company company = new Company { Name = "Co " + tag, LicenseKey = licenseKey, AccountLimit = 100, MonthCount = 0, Active = true };
            Assert.True(gateway.SaveCompany(ref company));
            return company;
        }

        [Fact]
        public void CountService_IncrementsTheWidgetCount_AndAWrongKeyGetsZero()
        {
            string key = "key-" + tag;
            Company company = NewCompany(key);
            Site site = new Site { CompanyID = company.CompanyID, SiteName = "Site " + tag, Active = true };
            Assert.True(gateway.SaveSite(ref site));
            Page page = new Page { CompanyID = company.CompanyID, SiteID = site.SiteID, Name = "Page " + tag, Active = true };
            Assert.True(gateway.SavePage(ref page));
            Widget widget = new Widget { CompanyID = company.CompanyID, SiteID = site.SiteID, PageID = page.PageID, Name = "W " + tag, TotalCount = 41, Active = true };
            Assert.True(gateway.SaveWidget(ref widget));

            // through the CountWidgetWeb.CountWidgetService proxy, whose parameter incrementCounter must reach CountWidgetService's incrementCount
            CallHosted(new CountService(), typeof(ICountWidgetService), (binding, address) =>
            {
                CountWidgetServiceClient client = new CountWidgetServiceClient(binding, address);
                // Passing false reads the saved 41 without counting; passing true counts and
                // returns 42.
                Assert.Equal(41, client.GetWidgetCount(company.CompanyID, key, widget.WidgetID, CountTypeEnum.Total, false));
                Assert.Equal(42, client.GetWidgetCount(company.CompanyID, key, widget.WidgetID, CountTypeEnum.Total, true));
                // A wrong key gets 0 and leaves the count as it is, as the 42 read afterwards
                // shows.
                Assert.Equal(0, client.GetWidgetCount(company.CompanyID, "wrong-" + tag, widget.WidgetID, CountTypeEnum.Total, true));
                client.Close();
            });
            // Read on the test thread after the host is closed: only the one call with the right
            // key and true counted.
            Assert.Equal(42, gateway.FindWidget(widget.WidgetID).TotalCount);
        }

        [Fact]
        public void OutBoxService_KeepsSubscriberListsAndQueuesAMessage_AndRefusesACompanyWithNoValidLicence()
        {
            string key = "key-" + tag;
            Company company = NewCompany(key);
            // No licence key: the refusals below are tried against this company.
            Company unlicensed = NewCompany(null);
            // Declared outside the hosted calls so its SubscriberListID can be matched against the
            // queued rows afterwards.
            SubscriberList list = null;

            CallHosted(new OutBoxService(), typeof(IOutBoxWidgetService), (binding, address) =>
            {
                ChannelFactory<IOutBoxWidgetService> factory = new ChannelFactory<IOutBoxWidgetService>(binding, address);
                IOutBoxWidgetService service = factory.CreateChannel();

                list = service.AddSubscriberList(new SubscriberList { CompanyID = company.CompanyID, LicenseKey = key, SubscriberListName = "List " + tag });
                Assert.Equal("List " + tag, service.FindSubscriberList(list).SubscriberListName);

                SubscriberListDetail kept = service.AddSubscriberListDetail(new SubscriberListDetail { CompanyID = company.CompanyID, LicenseKey = key, SubscriberListID = list.SubscriberListID, ToEmail = "kept@example.com" });
                SubscriberListDetail removed = service.AddSubscriberListDetail(new SubscriberListDetail { CompanyID = company.CompanyID, LicenseKey = key, SubscriberListID = list.SubscriberListID, ToEmail = "removed@example.com" });
                // Details come back in the order they were added.
                Assert.Equal(new[] { "kept@example.com", "removed@example.com" }, service.FindSubscriberListDetail(list).Select(d => d.ToEmail));

                // a message to the list is queued once per subscriber
                OutBox message = new OutBox { CompanyID = company.CompanyID, FromEmail = "from@example.com", Subject = "Subject " + tag, MessageBody = "Body" };
                // The message has no ToEmail: queuing fills one in per subscriber, as the rows
                // checked at the end show.
                Assert.True(service.SendMessageToSubscriberList(message, list));

                // the detail removed is the one passed in, not the row numbered like its list
                Assert.True(service.RemoveSubscriberListDetail(removed));
                // Only the kept detail remains in the list.
                Assert.Equal(new[] { kept.SubscriberListDetailID }, service.FindSubscriberListDetail(list).Select(d => d.SubscriberListDetailID));

                // no company, a company without a licence key, or a caller with a wrong key, is refused
                Assert.Null(service.AddSubscriberList(new SubscriberList { CompanyID = 0, LicenseKey = key, SubscriberListName = "List " + tag }));
                // An empty key against a company whose key is null is refused, so a missing key
                // never matches a missing key.
                Assert.Null(service.AddSubscriberList(new SubscriberList { CompanyID = unlicensed.CompanyID, LicenseKey = "", SubscriberListName = "List " + tag }));
                // No LicenseKey at all on the message for the unlicensed company: refused with
                // null.
                Assert.Null(service.SendOutBoxItem(new OutBox { CompanyID = unlicensed.CompanyID, FromEmail = "from@example.com", ToEmail = "to@example.com", MessageBody = "Body" }));
                // Changing the list's key makes its own lookup fail with null.
                list.LicenseKey = "wrong-" + tag;
                Assert.Null(service.FindSubscriberList(list));
                factory.Close();
            });

            // Loaded on the test thread after the host thread has finished.
            List<OutBox> unsent = gateway.LoadOutBoxs(new OutBox { LoadUnsentMessages = true });
            // Both subscribers keep their queued rows, each carrying the list's ID: removing a
            // detail after queuing does not withdraw its message.
            Assert.Equal(new[] { "kept@example.com|" + list.SubscriberListID, "removed@example.com|" + list.SubscriberListID },
                unsent.Where(o => o.Subject == "Subject " + tag).Select(o => o.ToEmail + "|" + o.SubscriberListID));
        }

        [Fact]
        public void StorageService_SavesAndFindsRecordSetsAndLists_LogsIn_AndAWrongKeyGetsNull()
        {
            string key = "key-" + tag;
            Company company = NewCompany(key);
            // Kept outside so the second hosted session can use the parent and the login saved in
            // the first.
            RecordSet parent = null;
            Login login = null;
            // Each call opens a fresh host and channel and closes them once its calls are done.
            Action<Action<IStorageWidgetService>> callStorage = calls => CallHosted(new StorageService(), typeof(IStorageWidgetService), (binding, address) =>
            {
                ChannelFactory<IStorageWidgetService> factory = new ChannelFactory<IStorageWidgetService>(binding, address);
                calls(factory.CreateChannel());
                factory.Close();
            });

            callStorage(service =>
            {
                parent = service.SaveRecordSet(company.CompanyID, key, new RecordSet { Name = "Parent " + tag });
                // Linked to the parent by ParentRecordSetID, which FindRecordSetByParentID follows
                // back to the child.
                RecordSet child = service.SaveRecordSet(company.CompanyID, key, new RecordSet { Name = "Child " + tag, ParentRecordSetID = parent.RecordSetID });
                Assert.Equal("Parent " + tag, service.FindRecordSet(company.CompanyID, key, parent.RecordSetID).Name);
                Assert.Equal(child.RecordSetID, service.FindRecordSetByParentID(company.CompanyID, key, parent.RecordSetID).RecordSetID);

                // Child first, then parent.
                RecordSetList list = service.SaveRecordSetList(company.CompanyID, key, "List " + tag, new List<RecordSet> { child, parent });
                // LoadRecordSetList gives the first record set of the list, here the child.
                Assert.Equal("Child " + tag, service.LoadRecordSetList(company.CompanyID, key, list.RecordSetListID).Name);

                login = service.SaveLogin(company.CompanyID, key, new Login { LoginName = "u" + tag, Password = "secret", EmailAddress = tag + "@example.com", Active = true });
                Assert.Equal(login.LoginID, service.PerformLoginByUserName(company.CompanyID, key, "u" + tag, "secret").LoginID);
                // A wrong password gives null rather than a login.
                Assert.Null(service.PerformLoginByUserName(company.CompanyID, key, "u" + tag, "wrong"));
            });
            // The two list rows take ListOrder 0 and 1 in the order the record sets were passed
            // in.
            Assert.Equal(new[] { 0, 1 }, gateway.LoadRecordSetLists().Where(row => row.RecordSetListName == "List " + tag).Select(row => row.ListOrder));

            // The company is linked to the login and given its own password through the gateway,
            // on this thread, between the two hosted sessions.
            company.LoginID = login.LoginID;
            company.Password = "co-secret";
            Assert.True(gateway.SaveCompany(ref company));
            callStorage(service =>
            {
                // Logging in by company name and the company's password gives back the linked
                // login.
                Assert.Equal("u" + tag, service.PerformLoginByCompayName(company.CompanyID, key, company.Name, "co-secret").LoginName);
                // A wrong key hides a record set that exists.
                Assert.Null(service.FindRecordSet(company.CompanyID, "wrong-" + tag, parent.RecordSetID));
            });
        }
    }
}
