/*
 * Drives the shared WebControlsSite page through a first request and then form postbacks, and
 * checks the combo box and password control through the option list and labels.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace CountWidget.Tests.WebControls
{
    /// <summary>
    /// LorriFen.Web.Controls on a page: the rules the site's Join, Reports, editors and login box rest on.
    /// </summary>
    public class WebControlsPageTests : IClassFixture<WebControlsSite>
    {
        private readonly WebControlsSite site;

        public WebControlsPageTests(WebControlsSite site)
        {
            this.site = site;
        }

        [Fact]
        public void ComboBox_ShowsLoadedNamesWithTheirKeys_AndGivesBackTheKeyChosen()
        {
            string page = site.Get();
            // Each option is read as value=text, whether or not it carries the selected attribute,
            // so the leading blank option reads as "=".
            var options = Regex.Matches(page, "<option (?:selected=\"selected\" )?value=\"([^\"]*)\">([^<]*)</option>").Cast<Match>().Select(o => o.Groups[1].Value + "=" + o.Groups[2].Value);
            Assert.Equal(new[] { "=", "1=US", "2=Canada" }, options);

            // Selected shows the chosen item's text, and Country shows the key read at PreRender.
            string postBack = site.PostBack("__EVENTTARGET=CountryControl%24ComboBox&__EVENTARGUMENT=&CountryControl%24ComboBox=2");
            Assert.Equal("Canada", WebControlsSite.Span(postBack, "Selected"));
            Assert.Equal("2", WebControlsSite.Span(postBack, "Country"));
        }

        [Fact]
        public void PasswordControl_HandsTheTypedPasswordToItsTextChangedHandler()
        {
            // Get must come first, because PostBack sends the view state and event validation of
            // the last page returned.
            site.Get();
            string postBack = site.PostBack("PasswordControl%24TextBox=Secret1&Send=Send");
            Assert.Equal("Secret1", WebControlsSite.Span(postBack, "Password"));
        }
    }
}
