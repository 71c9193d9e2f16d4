using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;

namespace CountWidget.Tests.WebControls
{
    /// <summary>
    /// An ASP.NET application in this process (its own AppDomain, as a web server runs it) serving
    /// one test page that holds the LorriFen.Web.Controls, so that they load their embedded markup with
    /// Page.ParseControl and answer postbacks as on the site.
    /// </summary>
    public class WebControlsSite : IDisposable
    {
        private const string PageMarkup = @"<%@ Page Language=""C#"" %>
<%@ Register Assembly=""LorriFen.Web.Controls"" Namespace=""LorriFen.Web.Controls"" TagPrefix=""lf"" %>
<%@ Import Namespace=""System.Collections.Generic"" %>
<%@ Import Namespace=""LorriFen.Web.Controls.Objects"" %>
<script runat=""server"">
void Page_Load(object sender, EventArgs e)
{
    PasswordControl.TextChangedHandler = (control, text) => Password.Text = text;
    CountryControl.OnSelectedIndexChangedEvent = item => Selected.Text = ((ListItem) item).Text;
    if (!IsPostBack)
        CountryControl.LoadItems(new List<PrimaryKeyObject> { new PrimaryKeyObject(""US"", 1), new PrimaryKeyObject(""Canada"", 2) }, true);
}
void Page_PreRender(object sender, EventArgs e)
{
    Country.Text = CountryControl.SelectedIntValue.ToString();
}
</script>
<html><body><form runat=""server"">
<lf:LabelPasswordControl ID=""PasswordControl"" runat=""server"" />
<lf:LabelComboBoxControl ID=""CountryControl"" runat=""server"" />
<asp:Button ID=""Send"" runat=""server"" Text=""Send"" />
<asp:Label ID=""Password"" runat=""server"" EnableViewState=""false"" />
<asp:Label ID=""Selected"" runat=""server"" EnableViewState=""false"" />
<asp:Label ID=""Country"" runat=""server"" EnableViewState=""false"" />
</form></body></html>";

        private readonly string directory = Path.Combine(Path.GetTempPath(), "CountWidget.Tests.WebControls." + Guid.NewGuid().ToString("N"));
        private readonly Host host;
        private string lastPage;

        public WebControlsSite()
        {
            // the page and, in bin, the controls and this assembly (which holds the host)
            Directory.CreateDirectory(Path.Combine(directory, "bin"));
            File.WriteAllText(Path.Combine(directory, "Test.aspx"), PageMarkup);
            foreach (string assembly in new[] { typeof(WebControlsSite).Assembly.Location, typeof(LorriFen.Web.Controls.WebBaseControl).Assembly.Location, typeof(AjaxControlToolkit.PasswordStrength).Assembly.Location })
                File.Copy(assembly, Path.Combine(directory, "bin", Path.GetFileName(assembly)));
            host = (Host) ApplicationHost.CreateApplicationHost(typeof(Host), "/", directory);
        }

        /// <summary>Requests the page afresh.</summary>
        public string Get()
        {
            return lastPage = host.Request("Test.aspx", null);
        }

        /// <summary>Posts the form of the page last returned, with the fields given (name=value, URL-encoded).</summary>
        public string PostBack(string fields)
        {
            string state = "__VIEWSTATE=" + System.Net.WebUtility.UrlEncode(Hidden("__VIEWSTATE")) + "&__EVENTVALIDATION=" + System.Net.WebUtility.UrlEncode(Hidden("__EVENTVALIDATION"));
            return lastPage = host.Request("Test.aspx", state + "&" + fields);
        }

        /// <summary>The text of the page's span with this id.</summary>
        public static string Span(string html, string id)
        {
            return Regex.Match(html, "<span id=\"" + id + "\">([^<]*)</span>").Groups[1].Value;
        }

        private string Hidden(string name)
        {
            return Regex.Match(lastPage, "name=\"" + name + "\" id=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value;
        }

        public void Dispose()
        {
            Directory.Delete(directory, true);
        }

        /// <summary>Runs requests inside the ASP.NET application's AppDomain.</summary>
        public class Host : MarshalByRefObject
        {
            public string Request(string page, string form)
            {
                StringWriter output = new StringWriter();
                HttpRuntime.ProcessRequest(new Worker(page, form, output));
                return output.ToString();
            }
        }

        /// <summary>A GET, or a form POST when form is given.</summary>
        private class Worker : SimpleWorkerRequest
        {
            private readonly byte[] body;

            public Worker(string page, string form, TextWriter output) : base(page, "", output)
            {
                body = (form == null) ? null : Encoding.UTF8.GetBytes(form);
            }

            public override string GetHttpVerbName() => (body == null) ? "GET" : "POST";
            public override byte[] GetPreloadedEntityBody() => body;
            public override bool IsEntireEntityBodyIsPreloaded() => true;

            public override string GetKnownRequestHeader(int index)
            {
                if ((body != null) && (index == HeaderContentType)) return "application/x-www-form-urlencoded";
                if ((body != null) && (index == HeaderContentLength)) return body.Length.ToString();
                return base.GetKnownRequestHeader(index);
            }
        }
    }
}
