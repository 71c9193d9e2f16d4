/*
 * Drives the members' pages of the running site over HTTP through a new SiteBrowser per test. Rows
 * are made through the Gateway, a member logs in through the home page's login box, and each
 * postback is a Click or Select. A Click names the control that posts and the form fields to send,
 * as name and value pairs. After each step the Gateway or the returned page is checked. Asserted
 * texts and control names must match the pages exactly, so renaming a control or changing a
 * message breaks these tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using CountWidget.Tests.Web;
using ObjectLibrary.BusinessObjects;
using Xunit;

namespace CountWidget.Tests.Members
{
    // The members' pages of the started site (scripts/site.sh start), as a member uses them: rows made
    // through the Gateway, login through the home page's login box, then postbacks.
    public class MemberPagesTests
    {
        private readonly DataGateway.Gateway gateway = new DataGateway.Gateway();
        /// <summary>
        /// Ten hex characters, used in the login name, email, licence key and every name a test
        /// saves.
        /// </summary>
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 10);
        private readonly SiteBrowser browser = new SiteBrowser();
        /// <summary>
        /// Set by LogInNewMember, so tests that read it must call that first.
        /// </summary>
        private Company company;

        // a company with a licence key, its user and login, logged in through the login box
        private void LogInNewMember()
        {
            // The licence key and company ID are what MemberHome is checked to show.
            company = new Company { Name = "Co " + tag, EmailAddress = tag + "@example.com", LicenseKey = "KEY-" + tag, Active = true };
            Assert.True(gateway.SaveCompany(ref company));
            User user = new User { Name = "N " + tag, EmailAddress = tag + "@example.com", CompanyID = company.CompanyID };
            Assert.True(gateway.SaveUser(ref user));
            // The login is tied to both the company and the user; its name and password fill the
            // login box below.
            Login login = new Login { LoginName = "m" + tag, Password = "pw" + tag, EmailAddress = tag + "@example.com", Name = "N " + tag, CompanyID = company.CompanyID, UserID = user.UserID, Active = true };
            Assert.True(gateway.SaveLogin(ref login));

            browser.Get("Default.aspx");
            // Fields follow the button as name and value pairs; a good login ends on MemberHome,
            // which the next line checks by path.
            browser.Click("Login$LoginButton", "UserNameControl$TextBox", "m" + tag, "PasswordControl$TextBox", "pw" + tag);
            Assert.Equal("/Members/MemberHome.aspx", browser.Url.AbsolutePath);
        }

        [Fact]
        public void MembersPages_WithoutLogin_SendTheBrowserAway()
        {
            foreach (string page in new[] { "Members/MemberHome.aspx", "Members/EditorsPage.aspx", "Members/ReportsPage.aspx" })
            {
                // The response checked is the 302 Found itself, so the redirect is not followed;
                // its Location must lead outside /Members/.
                using (HttpWebResponse response = browser.Open(page, null, false))
                {
                    Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                    Assert.DoesNotContain("/Members/", response.Headers["Location"]);
                }
            }
        }

        [Fact]
        public void MemberHome_ShowsTheCompanyIDAndLicenceKey()
        {
            LogInNewMember();
            Assert.Equal(company.CompanyID.ToString(), browser.Inner("CompanyIDControl_ValueLabel"));
            Assert.Equal("KEY-" + tag, browser.Inner("LicenseKeyControl_ValueLabel"));
        }

        [Fact]
        public void Editors_AddEditDelete_ASiteItsPageAndThePagesWidget_AndRefuseAnEmptyName()
        {
            LogInNewMember();
            browser.Get("Members/EditorsPage.aspx");

            // site
            browser.Click("SiteListEditor$AddEditDeleteControl$AddButton");
            // Saving with no site name must be refused with this exact message, and no site row
            // may exist; LoadSitesForCompany gives null when there is none.
            browser.Click("SiteEditor$SaveCancelControl$SaveButton");
            Assert.Equal("The field 'Site Name' is required", browser.Inner("SiteListEditor_StatusLabel"));
            Assert.Null(gateway.LoadSitesForCompany(company.CompanyID));
            // The second save fills the name and URL, after which the company has exactly one
            // site.
            browser.Click("SiteEditor$SaveCancelControl$SaveButton", "SiteNameControl$TextBox", "Site " + tag, "SiteUrlControl$TextBox", "http://" + tag + ".example");
            Site site = gateway.LoadSitesForCompany(company.CompanyID).Single();
            browser.Click("SiteListEditor$AddEditDeleteControl$EditButton");
            browser.Click("SiteEditor$SaveCancelControl$SaveButton", "SiteNameControl$TextBox", "Site2 " + tag);
            Assert.Equal("Site2 " + tag, gateway.FindSite(site.SiteID).SiteName);
            // The site list must show the new name as its only option.
            Assert.Equal("Site2 " + tag, browser.Options("SitesListBox").Single().Value);

            // page of the site, which the page editor selects when the page opens
            browser.Get("Members/EditorsPage.aspx");
            browser.Click("PageListEditor$AddEditDeleteControl$AddButton");
            // A URL without a page name is refused; the second save adds the name and creates the
            // page under the site.
            browser.Click("PageEditor$SaveCancelControl$SaveButton", "PageUrlControl$TextBox", "http://" + tag + ".example/p");
            Assert.Equal("The field 'Page Name' is required", browser.Inner("PageListEditor_StatusLabel"));
            browser.Click("PageEditor$SaveCancelControl$SaveButton", "PageNameControl$TextBox", "Page " + tag, "PageUrlControl$TextBox", "http://" + tag + ".example/p");
            Page page = gateway.LoadPages(new Page { SiteID = site.SiteID, FindBySiteID = true }).Single();
            browser.Click("PageListEditor$AddEditDeleteControl$EditButton");
            browser.Click("PageEditor$SaveCancelControl$SaveButton", "PageNameControl$TextBox", "Page2 " + tag);
            Assert.Equal("Page2 " + tag, gateway.FindPage(page.PageID).Name);

            // widget of the page: the site's pages are listed when the page opens
            browser.Get("Members/EditorsPage.aspx");
            Assert.Equal("Page2 " + tag, browser.Options("PageListEditor$PagesListBox").Single().Value);
            // The widget editor needs a page chosen by its ID in the combo box before Add.
            browser.Select("WidgetListEditor$SelectedPageControl$ComboBox", page.PageID.ToString());
            browser.Click("WidgetListEditor$AddEditDeleteControl$AddButton");
            browser.Click("WidgetEditor$SaveCancelControl$SaveButton");
            Assert.Equal("The field 'Widget Name' is required", browser.Inner("WidgetListEditor_StatusLabel"));
            browser.Click("WidgetEditor$SaveCancelControl$SaveButton", "WidgetNameControl$TextBox", "Widget " + tag);
            Widget widget = gateway.LoadWidgets(new Widget { PageID = page.PageID, FindByPageID = true }).Single();
            browser.Click("WidgetListEditor$AddEditDeleteControl$EditButton");
            browser.Click("WidgetEditor$SaveCancelControl$SaveButton", "WidgetNameControl$TextBox", "Widget2 " + tag);
            Assert.Equal("Widget2 " + tag, gateway.FindWidget(widget.WidgetID).Name);
            // The widget saved from the editor also carries the site of its page.
            Assert.Equal(site.SiteID, gateway.FindWidget(widget.WidgetID).SiteID);

            // delete the widget (still selected), then the page and the site once picked in their lists
            browser.Click("WidgetListEditor$AddEditDeleteControl$DeleteButton");
            Assert.Null(gateway.FindWidget(widget.WidgetID));
            // Page and site must be picked in their lists by ID before Delete; once the site is
            // gone, the site list has no options.
            browser.Select("PageListEditor$PagesListBox", page.PageID.ToString());
            browser.Click("PageListEditor$AddEditDeleteControl$DeleteButton");
            Assert.Null(gateway.FindPage(page.PageID));
            browser.Select("SiteListEditor$SitesListBox", site.SiteID.ToString());
            browser.Click("SiteListEditor$AddEditDeleteControl$DeleteButton");
            Assert.Null(gateway.FindSite(site.SiteID));
            Assert.Empty(browser.Options("SitesListBox"));
        }

        [Fact]
        public void Reports_ListTheSitesPagesAndWidgetsWithTheirCounts()
        {
            LogInNewMember();
            Site site = new Site { CompanyID = company.CompanyID, SiteName = "Site " + tag, SiteUrl = "http://" + tag + ".example", Active = true };
            Assert.True(gateway.SaveSite(ref site));
            Page page = new Page { CompanyID = company.CompanyID, SiteID = site.SiteID, Name = "Page " + tag, PageUrl = "http://" + tag + ".example/p", MonthCount = 3, YearCount = 5, TotalCount = 7, Active = true };
            Assert.True(gateway.SavePage(ref page));
            Widget widget = new Widget { CompanyID = company.CompanyID, SiteID = site.SiteID, PageID = page.PageID, Name = "Widget " + tag, MonthCount = 11, YearCount = 12, TotalCount = 13, Active = true };
            Assert.True(gateway.SaveWidget(ref widget));
            Site empty = new Site { CompanyID = company.CompanyID, SiteName = "Empty " + tag, SiteUrl = "http://e" + tag + ".example", Active = true };
            Assert.True(gateway.SaveSite(ref empty));

            // the first site's reports show when the page opens
            browser.Get("Members/ReportsPage.aspx");
            // Rows gives each table row as its cells joined by '|', so header and data rows are
            // matched as whole strings.
            List<string> rows = browser.Rows();
            Assert.Contains("Page|Url|Month|Year|Total", rows);
            // Counts show as saved: 3, 5, 7 for the page and 11, 12, 13 for the widget.
            Assert.Contains("Page " + tag + "|http://" + tag + ".example/p|3|5|7", rows);
            Assert.Contains("Widget|Month|Year|Total", rows);
            Assert.Contains("Widget " + tag + "|11|12|13", rows);

            // Choosing the site with no pages leaves no table rows and shows both messages
            // instead.
            browser.Select("SelectedSiteControl$ComboBox", empty.SiteID.ToString());
            Assert.Empty(browser.Rows());
            Assert.Equal("This site has no pages.", browser.Inner("NoPagesLabel"));
            Assert.Equal("This site has no widgets.", browser.Inner("NoWidgetsLabel"));
        }
    }
}
