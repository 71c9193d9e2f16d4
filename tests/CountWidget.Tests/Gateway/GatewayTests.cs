/*
 * Tests the DataGateway.Gateway facade end to end against the database, as the programs call it.
 * Save methods take the object by ref and give it its identity on insert. Find methods take an ID,
 * and Load methods take a filter object and return a list. A random tag marks each test's rows so
 * queries can pick them out of shared tables. The last test sets AppController to null and checks
 * that calls then give false or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObjectLibrary.BusinessObjects;
using Xunit;

namespace CountWidget.Tests.Gateway
{
    // Through new Gateway() as the programs call it, against the database scripts/db.sh loads
    // (App.config: connection string "CountWidget", opened by ApplicationController).
    public class GatewayTests
    {
        private readonly DataGateway.Gateway gateway = new DataGateway.Gateway();
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 12);

        /// <summary>
        /// Saves through the ref parameter, so on return the same variable holds the CompanyID the
        /// insert produced.
        /// </summary>
        private Company NewCompany()
        {
            Company company = new Company { Name = "Co " + tag, EmailAddress = tag + "@example.com", Active = true };
            Assert.True(gateway.SaveCompany(ref company));
            return company;
        }

        private Site NewSite(int companyID)
        {
            Site site = new Site { CompanyID = companyID, SiteName = "Site " + tag, SiteUrl = "http://" + tag + ".example.com", Active = true };
            Assert.True(gateway.SaveSite(ref site));
            return site;
        }

        /// <summary>
        /// totalCount lets a test start the page's TotalCount at a known value, 5 in the increment
        /// test.
        /// </summary>
        private Page NewPage(Site site, int totalCount = 0)
        {
            Page page = new Page { CompanyID = site.CompanyID, SiteID = site.SiteID, Name = "Page " + tag, TotalCount = totalCount, Active = true };
            Assert.True(gateway.SavePage(ref page));
            return page;
        }

        [Fact]
        public void SaveCompany_InsertsThenUpdates_AndFindCompanyReadsItBack()
        {
            Company company = NewCompany();
            Assert.True(company.CompanyID > 0);
            Assert.Equal("Co " + tag, gateway.FindCompany(company.CompanyID).Name);

            // Saving again once the company has an ID updates the row rather than adding one;
            // EmailAddress keeps its first value, as checked below.
            company.Name = "Renamed " + tag;
            Assert.True(gateway.SaveCompany(ref company));
            Company found = gateway.FindCompany(company.CompanyID);
            Assert.Equal("Renamed " + tag, found.Name);
            Assert.Equal(tag + "@example.com", found.EmailAddress);
        }

        [Fact]
        public void LoadSitesForCompany_ListsOnlyThatCompanysSites()
        {
            Site site = NewSite(NewCompany().CompanyID);
            // A second company with its own site, which must not appear in the first company's
            // list.
            NewSite(NewCompany().CompanyID);

            List<Site> sites = gateway.LoadSitesForCompany(site.CompanyID);
            Assert.Equal(new[] { site.SiteID }, sites.Select(s => s.SiteID));
            Assert.Equal("Site " + tag, sites[0].SiteName);
            // A company with no sites gives null, not an empty list, so callers must check for
            // null.
            Assert.Null(gateway.LoadSitesForCompany(NewCompany().CompanyID));
        }

        [Fact]
        public void LoadPagesOfASite_AndLoadWidgetsOfAPage()
        {
            Site site = NewSite(NewCompany().CompanyID);
            Page page = NewPage(site);
            // A page under another site of the same company, which must not be counted among the
            // first site's pages.
            NewPage(NewSite(site.CompanyID));
            Widget widget = new Widget { CompanyID = site.CompanyID, SiteID = site.SiteID, PageID = page.PageID, Name = "Widget " + tag, Active = true };
            Assert.True(gateway.SaveWidget(ref widget));
            // A widget on a second page of the same site shows that LoadWidgets with FindByPageID
            // filters by page, not by site.
            Widget other = new Widget { CompanyID = site.CompanyID, SiteID = site.SiteID, PageID = NewPage(site).PageID, Name = "Other " + tag };
            Assert.True(gateway.SaveWidget(ref other));

            List<Page> pages = gateway.LoadPages(new Page { SiteID = site.SiteID, FindBySiteID = true });
            Assert.Equal(2, pages.Count);
            Assert.All(pages, p => Assert.Equal(site.SiteID, p.SiteID));

            List<Widget> widgets = gateway.LoadWidgets(new Widget { PageID = page.PageID, FindByPageID = true });
            Assert.Equal(new[] { widget.WidgetID }, widgets.Select(w => w.WidgetID));
        }

        [Fact]
        public void FindLogin_ByLoginName_AndByEmailAddress()
        {
            Login login = new Login { LoginName = "user" + tag, EmailAddress = tag + "@example.com", Password = "pw" + tag, Name = "N " + tag, Active = true };
            Assert.True(gateway.SaveLogin(ref login));

            // Both lookups pass ID 0, so the match comes from the flagged field of the Login
            // given; the password is read back as saved.
            Login byName = gateway.FindLogin(0, new Login { LoginName = "user" + tag, FindByLoginName = true });
            Login byEmail = gateway.FindLogin(0, new Login { EmailAddress = tag + "@example.com", FindByEmailAddress = true });
            Assert.Equal(login.LoginID, byName.LoginID);
            Assert.Equal("pw" + tag, byName.Password);
            Assert.Equal(login.LoginID, byEmail.LoginID);
            // An unknown login name gives null.
            Assert.Null(gateway.FindLogin(0, new Login { LoginName = "nobody" + tag, FindByLoginName = true }));
        }

        [Fact]
        public void LoadOutBoxs_WithLoadUnsentMessages_SkipsSentAndCancelledRows()
        {
            OutBox unsent = new OutBox { ToEmail = "to" + tag + "@example.com", Subject = "Unsent " + tag };
            OutBox sent = new OutBox { ToEmail = "to" + tag + "@example.com", Subject = "Sent " + tag, Sent = true, SentTime = DateTime.Now };
            OutBox cancelled = new OutBox { ToEmail = "to" + tag + "@example.com", Subject = "Cancelled " + tag, Cancelled = true };
            Assert.True(gateway.SaveOutBox(ref unsent) && gateway.SaveOutBox(ref sent) && gateway.SaveOutBox(ref cancelled));

            // Of this test's three rows, only the one neither Sent nor Cancelled may come back.
            List<OutBox> items = gateway.LoadOutBoxs(new OutBox { LoadUnsentMessages = true });
            Assert.Equal(new[] { "Unsent " + tag }, items.Where(o => o.Subject.EndsWith(tag)).Select(o => o.Subject));
        }

        [Fact]
        public void SavePage_WithIncrementCount_AddsOneToTheCount()
        {
            Page page = NewPage(NewSite(NewCompany().CompanyID), 5);

            // As CountWidgetService increments: a fresh Page with the flag and the identity.
            Page increment = new Page();
            increment.IncrementCount = true;
            increment.UpdateIdentity(page.PageID);
            Assert.True(gateway.SavePage(ref increment));

            // With IncrementCount set only the count changes: 5 becomes 6, and Name keeps its
            // saved value.
            Page found = gateway.FindPage(page.PageID);
            Assert.Equal(6, found.TotalCount);
            Assert.Equal("Page " + tag, found.Name);
        }

        [Fact]
        public void DeleteSite_RemovesTheSite()
        {
            Site site = NewSite(NewCompany().CompanyID);
            Assert.NotNull(gateway.FindSite(site.SiteID));
            Assert.True(gateway.DeleteSite(site.SiteID));
            Assert.Null(gateway.FindSite(site.SiteID));
        }

        [Fact]
        public void WithoutAController_EveryCallReturnsFalseOrNull()
        {
            // With AppController null, SaveCompany returns false and leaves the company new,
            // without an identity; Find, Load and Delete give null or false.
            DataGateway.Gateway none = new DataGateway.Gateway { AppController = null };
            Company company = new Company { Name = "Co " + tag };
            Assert.False(none.SaveCompany(ref company));
            Assert.True(company.IsNew);
            Assert.Null(none.FindCompany(1));
            Assert.Null(none.LoadSitesForCompany(1));
            Assert.False(none.DeleteSite(1));
        }
    }
}
