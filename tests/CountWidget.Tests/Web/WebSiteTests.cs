/*
 * Exercises the running site over HTTP with SiteBrowser, posting forms as a browser would, and
 * checks pages, status labels and the rows the site writes, read back through the gateway. Tests
 * build what they need first: Join registers through the Join page, others save a login, company,
 * site, page and widget directly. The tag keeps each test's names, emails and keys apart in the
 * shared database. The last test calls the CountWidget control inside a separate application
 * domain configured with the site's Web.config, so the count service is reached through the site's
 * own endpoint.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using ObjectLibrary.BusinessObjects;
using ObjectLibrary.Enumerations;
using Xunit;

namespace CountWidget.Tests.Web
{
    // The public pages of the started site (scripts/site.sh start) as a visitor uses them.
    public class WebSiteTests
    {
        /// <summary>
        /// Holds the cookies, so one browser is one visitor's session across the requests of a
        /// test.
        /// </summary>
        private readonly SiteBrowser browser = new SiteBrowser();
        private readonly DataGateway.Gateway gateway = new DataGateway.Gateway();
        /// <summary>
        /// The first 10 hex digits of a GUID.
        /// </summary>
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 10);

        // Join's form with all fields: pairs of a field name suffix and its value
        private string[] JoinFields(string email, string password)
        {
            // Suffixes matched against the page's field names by SiteBrowser, each followed by its
            // value.
            return new[] { "EmailControl$TextBox", email, "CompanyControl$TextBox", "Co " + tag, "YourNameControl$TextBox", "N " + tag,
                "MainContentArea$UserNameControl$TextBox", "u" + tag, "PasswordControl$TextBox", password, "PasswordControl2$TextBox", password };
        }

        // joins through the Join page; the country postback between typing and creating drops the password boxes
        private void Join()
        {
            browser.Get("Join.aspx");
            // Country 2 is chosen by a postback that also carries every typed field, the passwords
            // included.
            browser.PostBack("CountryControl$ComboBox", JoinFields(tag + "@example.com", "secret" + tag).Concat(new[] { "CountryControl$ComboBox", "2" }).ToArray());
            // The password boxes come back empty after that postback, so the create click sends
            // them empty; the password typed before is the one the Join test finds saved.
            browser.Click("CreateAccountButton", JoinFields(tag + "@example.com", "").Concat(new[] { "CountryControl$ComboBox", "2" }).ToArray());
        }

        [Fact]
        public void HomePage_ShowsTheMenuTheLoginBoxAndTheCountWidget()
        {
            browser.Get("");
            foreach (string text in new[] { "Home", "Videos", "Demo", "Downloads", "Subscriptions", "Purchase" })
            {
                // Each menu text must appear as the link text of a MenuButton postback link.
                Assert.Matches("MenuButton\\d&#39;,&#39;&#39;\\)\">" + text + "</a>", browser.Html);
            }
            Assert.Contains("$Login$UserNameControl$TextBox\"", browser.Html);
            Assert.Contains("$Login$PasswordControl$TextBox\"", browser.Html);
            Assert.Contains("$Login$LoginButton\"", browser.Html);
            // The home page counter renders as a single 0 digit.
            Assert.Matches("id=\"ctl00_RightColumnContent_CountWidget\" class=\"countwidgetcontrol\">\\s*<span class=\"numbercontainerblackgold\">0</span>", browser.Html);
        }

        [Fact]
        public void MenuButtons_ReachTheirPages()
        {
            // the pages name some buttons differently: Video and Download on Subscriptions and Downloads
            foreach (string[] click in new[] { new[] { "Default.aspx", "Home", "/Default.aspx" }, new[] { "Default.aspx", "Videos", "/VideoPage.aspx" },
                new[] { "Default.aspx", "Demo", "/DemoPage.aspx" }, new[] { "Default.aspx", "Downloads", "/DownloadsPage.aspx" },
                new[] { "Default.aspx", "Subscriptions", "/Subscriptions.aspx" }, new[] { "Subscriptions.aspx", "Video", "/VideoPage.aspx" },
                new[] { "Subscriptions.aspx", "Download", "/DownloadsPage.aspx" }, new[] { "DownloadsPage.aspx", "Video", "/VideoPage.aspx" } })
            {
                // Each entry gives the start page, the link text to click, and the path expected
                // after following the answer.
                browser.Get(click[0]);
                browser.ClickLink(click[1]);
                Assert.Equal(click[2], browser.Url.AbsolutePath);
                // The page reached marks its menu button as selected.
                Assert.Contains("menubuttonselected", browser.Html);
            }
            // With Follow off the Purchase postback is not followed, so Location shows where the
            // redirect points.
            browser.Follow = false;
            browser.ClickLink("Purchase");
            // Purchase sends the visitor off the site.
            Assert.StartsWith("http://www.vendor.example", browser.Location);
        }

        [Fact]
        public void Join_AsksForAMissingField_ThenSavesTheLoginAndShowsTheLicenceRefusalWithoutLoggingIn()
        {
            browser.Get("Join.aspx");
            // Every field but the email: the page stops with the required-field message.
            browser.Click("CreateAccountButton", JoinFields("", "secret" + tag));
            Assert.Equal("'Email Address' is required.", browser.Inner("MainContentArea_StatusLabel"));

            Join();
            // Joining stays on the Join page, with the licence error at the start of the status
            // and the login box still shown.
            Assert.Equal("/Join.aspx", browser.Url.AbsolutePath);
            Assert.StartsWith("An error occurred creating your License Key.<br/>", browser.Inner("MainContentArea_StatusLabel"));
            Assert.Contains("$Login$LoginButton\"", browser.Html);
            Assert.DoesNotContain("Welcome", browser.Html);
            // The login row is saved anyway, with the password typed before the postback and a
            // company ID above 0.
            Login saved = gateway.FindLogin(0, new Login { FindByLoginName = true, LoginName = "u" + tag });
            Assert.Equal("secret" + tag, saved.Password);
            Assert.True(saved.CompanyID > 0);
        }

        [Fact]
        public void Login_WithTheLoginJoinSaved_ReachesMemberHome_AndAWrongPasswordShowsTheError()
        {
            Join();
            // A second browser with no cookies, so nothing from the Join session carries over.
            SiteBrowser visitor = new SiteBrowser();
            visitor.Get("Default.aspx");
            visitor.Click("Login$LoginButton", "Login$UserNameControl$TextBox", "u" + tag, "Login$PasswordControl$TextBox", "wrong" + tag);
            // A wrong password stays on Default.aspx and shows the error in the login box.
            Assert.Equal("/Default.aspx", visitor.Url.AbsolutePath);
            Assert.Equal("Invalid login credentials.", visitor.Inner("Login_LoginControlStatusLabel"));

            visitor.Click("Login$LoginButton", "Login$UserNameControl$TextBox", "u" + tag, "Login$PasswordControl$TextBox", "secret" + tag);
            Assert.Equal("/Members/MemberHome.aspx", visitor.Url.AbsolutePath);
            // The welcome uses the name typed into Join.
            Assert.Equal("Welcome N " + tag, visitor.Inner("Login_WelcomeLabel"));
        }

        [Fact]
        public void LoginHelp_ForAKnownEmail_QueuesAnOutBoxRow()
        {
            // Saved straight through the gateway under company 1, with the email the help request
            // will ask for.
            Login login = new Login { LoginName = "h" + tag, Password = "pw" + tag, EmailAddress = tag + "@example.com", Name = "N " + tag, CompanyID = 1, Active = true };
            Assert.True(gateway.SaveLogin(ref login));

            browser.Get("LoginHelp.aspx");
            browser.Click("SendLoginHelpButton", "EmailControl$TextBox", "nobody" + tag + "@example.com");
            // An unknown address gets the not-found message.
            Assert.Equal("We were unable to find your login information.", browser.Inner("MainContentArea_StatusLabel"));
            browser.Click("SendLoginHelpButton", "EmailControl$TextBox", tag + "@example.com");
            Assert.Equal("Your login information was sent to '" + tag + "@example.com'.", browser.Inner("MainContentArea_StatusLabel"));

            // Single fails on zero or several unsent rows to this address; the tag makes the
            // address unique to this test.
            OutBox queued = gateway.LoadOutBoxs(new OutBox { LoadUnsentMessages = true }).Single(o => o.ToEmail == tag + "@example.com");
            Assert.Contains("h" + tag, queued.MessageBody);
            // The queued row carries company 1, the same as the login's.
            Assert.Equal(1, queued.CompanyID);
        }

        [Fact]
        public void DownloadsButton_WithoutTheSitesLicenceSettings_SendsNoFile()
        {
            // the site's company (encrypted CompanyID and LicenseKey settings) is not configured here
            browser.Get("DownloadsPage.aspx");
            // The download button posts back, but the page stays and its counter still shows 0.
            browser.PostBack("DownloadBinaryButton$Button");
            Assert.Equal("/DownloadsPage.aspx", browser.Url.AbsolutePath);
            Assert.Matches("id=\"ctl00_MainContentArea_CountWidget1\" class=\"countwidgetdownload1\">\\s*<span class=\"numbercontainerblackgold\">0</span>", browser.Html);
        }

        [Fact]
        public void DemoPage_ShowsTheTypedNumberDigitByDigit_AndIntValueForANonNumber()
        {
            // Each pair is what is typed and what the widget shows: a non-number shows -1.
            foreach (string[] typed in new[] { new[] { "1234", "1234" }, new[] { "abc", "-1" } })
            {
                browser.Get("DemoPage.aspx");
                browser.Click("UpdateCountButton2", "ManualDisplay$TextBox", typed[0]);
                // One span per character: 1234 gives four spans, -1 gives a span for '-' and one
                // for '1'.
                string digits = string.Concat(typed[1].Select(digit => "<span class=\"numbercontainerblackgold\">" + digit + "</span>"));
                Assert.Matches("id=\"ctl00_MainContentArea_CountWidget1\" class=\"countwidgetcontrol1\">\\s*" + Regex.Escape(digits) + "\\s*</div>", browser.Html);
            }
        }

        [Fact]
        public void CountWidget_UpdateCount_ShowsTheCountOneHigher_ForItsOwnCompanyAndKeyOnly()
        {
            // The widget's company with its own key; the site, page and widget below are saved
            // bare, with only their links set.
            Company company = new Company { Name = "Co " + tag, LicenseKey = "KEY-" + tag, Active = true };
            Assert.True(gateway.SaveCompany(ref company));
            Site site = new Site { CompanyID = company.CompanyID };
            Assert.True(gateway.SaveSite(ref site));
            Page page = new Page { SiteID = site.SiteID };
            Assert.True(gateway.SavePage(ref page));
            Widget widget = new Widget { SiteID = site.SiteID, PageID = page.PageID };
            Assert.True(gateway.SaveWidget(ref widget));

            // the control runs with the site's Web.config, whose endpoint reaches the count service the DataService hosts
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "CountWidget.sln"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            // The new domain reads the site's Web.config as its configuration file, so the
            // control's service client uses the site's endpoint.
            AppDomain domain = AppDomain.CreateDomain("site", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = Path.Combine(root, "CountWidgetWeb/src/Web.config") });
            try
            {
                // Created inside the new domain; the returned proxy runs each call there.
                WidgetInSite inSite = (WidgetInSite) domain.CreateInstanceAndUnwrap(typeof(WidgetInSite).Assembly.FullName, typeof(WidgetInSite).FullName);
                // The first two calls with the company's key count 1 and then 2.
                Assert.Equal(1, inSite.UpdateCount(company.CompanyID, "KEY-" + tag, widget.WidgetID));
                Assert.Equal(2, inSite.UpdateCount(company.CompanyID, "KEY-" + tag, widget.WidgetID));
                // Another key gets 0 and counts nothing.
                Assert.Equal(0, inSite.UpdateCount(company.CompanyID, "OTHER-" + tag, widget.WidgetID));
            }
            finally
            {
                // Unloading in finally drops the domain even when an assertion fails.
                AppDomain.Unload(domain);
            }
            // Read after the domain is gone: two counted calls, none from the wrong key.
            Assert.Equal(2, gateway.FindWidget(widget.WidgetID).TotalCount);
        }

        // the CountWidget in an application domain configured as the site; it shows its Count (ApplyStyle and
        // rendering are left out: outside a web host they hand Mono's configuration over to System.Web)
        public class WidgetInSite : MarshalByRefObject
        {
            public int UpdateCount(int companyID, string licenseKey, int widgetID)
            {
                CountWidgetControl.CountWidget widget = new CountWidgetControl.CountWidget();
                // Lookup type CombinationID with the company, key and widget ID, and count type
                // From_Database; Count then holds the number the control shows.
                widget.UpdateCount(companyID, licenseKey, CountWidgetControl.LookupTypeEnum.CombinationID, widgetID, CountTypeEnum.From_Database);
                return widget.Count;
            }
        }
    }
}
