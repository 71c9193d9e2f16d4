/*
 * Exercises the data managers of DataManager directly against a live database. Each test builds a
 * stored-procedure object with a writer's static Create...StoredProcedure method, then passes it,
 * with the shared DataConnector, to a manager's Insert, Update, Delete, Find or FetchAll call.
 * Each test instance opens its own connector in the constructor, so a missing database fails every
 * test at setup. A random tag marks the rows one test makes, so assertions can pick them out of
 * tables that other tests and runs also fill. No rows are removed afterwards; the tests rely on
 * fresh identities and the tag, not on an empty table.
 */
using System;
using System.Linq;
using DataAccessComponent.DataManager;
using DataAccessComponent.DataManager.Writers;
using ObjectLibrary.BusinessObjects;
using Xunit;

namespace CountWidget.Tests.DataAccess
{
    // Against the database scripts/db.sh loads (App.config: connection string "CountWidget").
    public class DataManagerTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for every test, so each test gets its own
        /// DataManager and connector.
        /// </summary>
        private readonly DataManager dm = new DataManager();
        /// <summary>
        /// A Guid formatted with "N" is 32 lower-case hex digits, and Substring keeps the first 12;
        /// this string goes into names and emails to tell this test's rows apart.
        /// </summary>
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 12);

        public DataManagerTests()
        {
            // Opening here means a failed connection fails every test before its body runs. The
            // closed-connector test builds a second DataManager that is never opened.
            Assert.True(dm.DataConnector.Open());
        }

        /// <summary>
        /// Inserts a user and writes the returned identity back with UpdateIdentity, so later Find,
        /// Update and Delete calls that read UserID address the new row. CreatedDate has no seconds
        /// fraction, so the value read back can be compared exactly.
        /// </summary>
        private User NewUser()
        {
            User user = new User { Activated = true, CompanyName = "Co " + tag, CreatedDate = new DateTime(2020, 5, 6, 7, 8, 0), Name = "U " + tag, UniqueID = Guid.NewGuid() };
            user.UpdateIdentity(dm.UserManager.InsertUser(UserWriterBase.CreateInsertUserStoredProcedure(user), dm.DataConnector));
            return user;
        }

        /// <summary>
        /// Returns null when no row matches, which Delete_RemovesTheRow relies on after deleting.
        /// </summary>
        private User Find(User user)
        {
            return dm.UserManager.FindUser(UserWriterBase.CreateFindUserStoredProcedure(user), dm.DataConnector);
        }

        [Fact]
        public void Insert_ReturnsTheIdentityThatFindReturns()
        {
            User user = NewUser();
            // An identity above zero shows the insert worked; without a connection InsertUser
            // gives -1, as the closed-connector test checks.
            Assert.True(user.UserID > 0);
            User found = Find(user);
            Assert.Equal(user.UserID, found.UserID);
            Assert.Equal(user.Name, found.Name);
            Assert.Equal(user.CreatedDate, found.CreatedDate);
            Assert.Equal(user.UniqueID, found.UniqueID);
            Assert.True(found.Activated);
        }

        [Fact]
        public void Update_ChangesTheRow()
        {
            User user = NewUser();
            user.Name = "Renamed " + tag;
            // The re-read in the next line confirms the new name reached the database, not only
            // the object in memory.
            Assert.True(dm.UserManager.UpdateUser(UserWriterBase.CreateUpdateUserStoredProcedure(user), dm.DataConnector));
            Assert.Equal("Renamed " + tag, Find(user).Name);
        }

        [Fact]
        public void FetchAll_ListsTheRow()
        {
            User user = NewUser();
            // FetchAll takes no filter here, so null is passed; the new row must appear among all
            // users with its name intact.
            UserCollection all = dm.UserManager.FetchAllUsers(UserWriterBase.CreateFetchAllUsersStoredProcedure(null), dm.DataConnector);
            Assert.Contains(all.Cast<User>(), u => u.UserID == user.UserID && u.Name == user.Name);
        }

        [Fact]
        public void Delete_RemovesTheRow()
        {
            User user = NewUser();
            Assert.True(dm.UserManager.DeleteUser(UserWriterBase.CreateDeleteUserStoredProcedure(user), dm.DataConnector));
            Assert.Null(Find(user));
            // A second delete of the same ID returns false, so DeleteUser reports whether a row
            // was removed, not merely that the call ran.
            Assert.False(dm.UserManager.DeleteUser(UserWriterBase.CreateDeleteUserStoredProcedure(user), dm.DataConnector));
        }

        [Fact]
        public void WithoutAConnection_ManagersReturnTheirDefaults()
        {
            DataManager closed = new DataManager();
            User user = new User();
            // Gives the object an identity so the update, delete and find procedures have an ID to
            // send.
            user.UpdateIdentity(1);
            // Both a connector that was never opened and a null connector must give each manager's
            // default: -1 for insert, false for update and delete, null for find and fetch.
            foreach (DataConnector connector in new[] { closed.DataConnector, null })
            {
                Assert.Equal(-1, closed.UserManager.InsertUser(UserWriterBase.CreateInsertUserStoredProcedure(user), connector));
                Assert.False(closed.UserManager.UpdateUser(UserWriterBase.CreateUpdateUserStoredProcedure(user), connector));
                Assert.False(closed.UserManager.DeleteUser(UserWriterBase.CreateDeleteUserStoredProcedure(user), connector));
                Assert.Null(closed.UserManager.FindUser(UserWriterBase.CreateFindUserStoredProcedure(user), connector));
                Assert.Null(closed.UserManager.FetchAllUsers(UserWriterBase.CreateFetchAllUsersStoredProcedure(user), connector));
            }
        }

        [Fact]
        public void FindLogin_ByEmailAddressOrLoginName()
        {
            // The email and login name both carry the tag, so the lookups below can match only
            // this row.
            Login login = new Login { EmailAddress = tag + "@example.com", LoginName = "name" + tag, LoginTag = Guid.NewGuid() };
            login.UpdateIdentity(dm.LoginManager.InsertLogin(LoginWriterBase.CreateInsertLoginStoredProcedure(login), dm.DataConnector));

            Login byEmail = new Login { FindByEmailAddress = true, EmailAddress = tag.ToUpper() + "@EXAMPLE.COM" };
            Assert.Equal(login.LoginID, dm.LoginManager.FindLogin(LoginWriter.CreateFindLoginStoredProcedure(byEmail), dm.DataConnector).LoginID);
            Login byName = new Login { FindByLoginName = true, LoginName = "name" + tag };
            Assert.Equal(login.LoginTag, dm.LoginManager.FindLogin(LoginWriter.CreateFindLoginStoredProcedure(byName), dm.DataConnector).LoginTag);
            // A login name no row has gives null rather than an empty Login.
            Assert.Null(dm.LoginManager.FindLogin(LoginWriter.CreateFindLoginStoredProcedure(new Login { FindByLoginName = true, LoginName = "other" + tag }), dm.DataConnector));
        }

        [Fact]
        public void FetchAllOutBoxs_UnsentMessagesOnly()
        {
            // One plain, one sent and one cancelled outbox, each with the tag as subject; ids
            // keeps their identities in that order, so ids[0] is the unsent one.
            int[] ids = new[] { new OutBox(), new OutBox { Sent = true }, new OutBox { Cancelled = true } }
                .Select(o => { o.Subject = tag; return dm.OutBoxManager.InsertOutBox(OutBoxWriterBase.CreateInsertOutBoxStoredProcedure(o), dm.DataConnector); }).ToArray();

            OutBoxCollection unsent = dm.OutBoxManager.FetchAllOutBoxs(OutBoxWriter.CreateFetchAllOutBoxsStoredProcedure(new OutBox { LoadUnsentMessages = true }), dm.DataConnector);
            // Filtering by the tag leaves this test's rows, of which exactly the unsent one must
            // remain; the next check extends the sent and cancelled rule to every row returned.
            Assert.Equal(new[] { ids[0] }, unsent.Cast<OutBox>().Where(o => o.Subject == tag).Select(o => o.OutboxID));
            Assert.True(unsent.Cast<OutBox>().All(o => !o.Sent && !o.Cancelled));
        }

        [Fact]
        public void SitesPagesAndWidgets_OfTheirCompanySiteOrPage()
        {
            int companyID = dm.CompanyManager.InsertCompany(CompanyWriterBase.CreateInsertCompanyStoredProcedure(new Company { Name = tag }), dm.DataConnector);
            int siteID = dm.SiteManager.InsertSite(SiteWriterBase.CreateInsertSiteStoredProcedure(new Site { CompanyID = companyID }), dm.DataConnector);
            // A site under companyID + 100000, a company ID other than the one just made, must not
            // show up in that company's site list.
            dm.SiteManager.InsertSite(SiteWriterBase.CreateInsertSiteStoredProcedure(new Site { CompanyID = companyID + 100000 }), dm.DataConnector);
            int pageID = dm.PageManager.InsertPage(PageWriterBase.CreateInsertPageStoredProcedure(new Page { SiteID = siteID }), dm.DataConnector);
            // Two pages of one site, each given one widget below, so page and site filters give
            // different results.
            int otherPageID = dm.PageManager.InsertPage(PageWriterBase.CreateInsertPageStoredProcedure(new Page { SiteID = siteID }), dm.DataConnector);
            int widgetID = dm.WidgetManager.InsertWidget(WidgetWriterBase.CreateInsertWidgetStoredProcedure(new Widget { SiteID = siteID, PageID = pageID }), dm.DataConnector);
            int otherWidgetID = dm.WidgetManager.InsertWidget(WidgetWriterBase.CreateInsertWidgetStoredProcedure(new Widget { SiteID = siteID, PageID = otherPageID }), dm.DataConnector);

            SiteCollection sites = dm.SiteManager.FetchAllSites(SiteWriter.CreateFetchAllSitesStoredProcedure(new Site { FetchAllForCompany = true, CompanyID = companyID }), dm.DataConnector);
            Assert.Equal(new[] { siteID }, sites.Cast<Site>().Select(s => s.SiteID));
            PageCollection pages = dm.PageManager.FetchAllPages(PageWriter.CreateFetchAllPagesStoredProcedure(new Page { FindBySiteID = true, SiteID = siteID }), dm.DataConnector);
            // The assertion compares sequences, so it also requires the pages in insertion order,
            // pageID before otherPageID.
            Assert.Equal(new[] { pageID, otherPageID }, pages.Cast<Page>().Select(p => p.PageID));
            // With both FindByPageID and FindBySiteID set, only the widget of pageID comes back;
            // FindBySiteID alone, two lines down, returns both of the site's widgets.
            WidgetCollection ofPage = dm.WidgetManager.FetchAllWidgets(WidgetWriter.CreateFetchAllWidgetsStoredProcedure(new Widget { FindByPageID = true, PageID = pageID, FindBySiteID = true, SiteID = siteID }), dm.DataConnector);
            Assert.Equal(new[] { widgetID }, ofPage.Cast<Widget>().Select(w => w.WidgetID));
            WidgetCollection ofSite = dm.WidgetManager.FetchAllWidgets(WidgetWriter.CreateFetchAllWidgetsStoredProcedure(new Widget { FindBySiteID = true, SiteID = siteID }), dm.DataConnector);
            Assert.Equal(new[] { widgetID, otherWidgetID }, ofSite.Cast<Widget>().Select(w => w.WidgetID));
        }

        [Fact]
        public void FetchAllStates_OfTheUSOrCanada()
        {
            // The counts 13 and 51 and the Ontario row are fixed by the state rows in the
            // database, so changing that data breaks this test.
            StateCollection canada = dm.StateManager.FetchAllStates(StateWriter.CreateFetchAllStatesStoredProcedure(new State { FetchAllForCountry = true, CountryID = 2 }), dm.DataConnector);
            Assert.Equal(13, canada.Count);
            Assert.Contains(canada.Cast<State>(), s => s.StateCode == "ON" && s.StateName == "Ontario" && s.CountryID == 2);
            StateCollection us = dm.StateManager.FetchAllStates(StateWriter.CreateFetchAllStatesStoredProcedure(new State { FetchAllForCountry = true, CountryID = 1 }), dm.DataConnector);
            Assert.Equal(51, us.Count);
            Assert.True(us.Cast<State>().All(s => s.CountryID == 1));
        }

        [Fact]
        public void IncrementCount_AddsOneToPageAndWidgetCounts()
        {
            // Counts start at distinct values so each can be checked: page 4, 5, 6 must become 5,
            // 6, 7 and widget 1, 2, 3 must become 2, 3, 4.
            Page page = new Page { MonthCount = 4, YearCount = 5, TotalCount = 6 };
            page.UpdateIdentity(dm.PageManager.InsertPage(PageWriterBase.CreateInsertPageStoredProcedure(page), dm.DataConnector));
            Widget widget = new Widget { MonthCount = 1, YearCount = 2, TotalCount = 3 };
            widget.UpdateIdentity(dm.WidgetManager.InsertWidget(WidgetWriterBase.CreateInsertWidgetStoredProcedure(widget), dm.DataConnector));
            // With the flag set, updating through PageWriter and WidgetWriter must add one to each
            // of the three counts.
            page.IncrementCount = widget.IncrementCount = true;

            Assert.True(dm.PageManager.UpdatePage(PageWriter.CreateUpdatePageStoredProcedure(page), dm.DataConnector));
            Assert.True(dm.WidgetManager.UpdateWidget(WidgetWriter.CreateUpdateWidgetStoredProcedure(widget), dm.DataConnector));

            Page p = dm.PageManager.FindPage(PageWriterBase.CreateFindPageStoredProcedure(page), dm.DataConnector);
            Assert.Equal(new[] { 5, 6, 7 }, new[] { p.MonthCount, p.YearCount, p.TotalCount });
            Widget w = dm.WidgetManager.FindWidget(WidgetWriterBase.CreateFindWidgetStoredProcedure(widget), dm.DataConnector);
            Assert.Equal(new[] { 2, 3, 4 }, new[] { w.MonthCount, w.YearCount, w.TotalCount });
        }

        [Fact]
        public void SubscriberListDetails_FetchAndDeleteAllOfAList()
        {
            int listID = dm.SubscriberListManager.InsertSubscriberList(SubscriberListWriterBase.CreateInsertSubscriberListStoredProcedure(new SubscriberList { SubscriberListName = tag }), dm.DataConnector);
            // Two details go to the new list and one to listID + 100000, a different list ID, to
            // show that fetch and delete stay within one list.
            foreach (int id in new[] { listID, listID, listID + 100000 })
                dm.SubscriberListDetailManager.InsertSubscriberListDetail(SubscriberListDetailWriterBase.CreateInsertSubscriberListDetailStoredProcedure(new SubscriberListDetail { SubscriberListID = id, ToEmail = tag }), dm.DataConnector);
            Func<int, SubscriberListDetailCollection> ofList = id => dm.SubscriberListDetailManager.FetchAllSubscriberListDetails(
                SubscriberListDetailWriter.CreateFetchAllSubscriberListDetailsStoredProcedure(new SubscriberListDetail { FetchAllForSubscriberList = true, SubscriberListID = id }), dm.DataConnector);

            // Counts only this test's rows of the list, expecting 2 for the two inserts.
            Assert.Equal(2, ofList(listID).Cast<SubscriberListDetail>().Count(d => d.ToEmail == tag && d.SubscriberListID == listID));
            // DeleteAllForSubscriberList removes every detail of the list in one call; afterwards
            // the list is empty while the detail under the other ID remains.
            Assert.True(dm.SubscriberListDetailManager.DeleteSubscriberListDetail(SubscriberListDetailWriter.CreateDeleteSubscriberListDetailStoredProcedure(new SubscriberListDetail { DeleteAllForSubscriberList = true, SubscriberListID = listID }), dm.DataConnector));
            Assert.Empty(ofList(listID));
            Assert.Contains(ofList(listID + 100000).Cast<SubscriberListDetail>(), d => d.ToEmail == tag);
        }
    }
}
