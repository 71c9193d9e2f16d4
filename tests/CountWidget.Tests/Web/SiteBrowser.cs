using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace CountWidget.Tests.Web
{
    /// <summary>
    /// A browser of the started site (scripts/site.sh start; http://127.0.0.1, port SITE_PORT or 80): keeps
    /// the cookies, follows redirects and posts a page back with its hidden fields and the fields given.
    /// </summary>
    public class SiteBrowser
    {
        public static readonly string Site = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("SITE_PORT") ?? "80") + "/";

        private readonly CookieContainer cookies = new CookieContainer();

        public string Html { get; private set; } = "";
        public Uri Url { get; private set; }

        public string Get(string path)
        {
            return Open(Site + path, null);
        }

        /// <summary>Posts the page back; fields are pairs of a name suffix and a value, target the control that posts.</summary>
        public string PostBack(string target, params string[] fields)
        {
            Dictionary<string, string> form = Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\"").Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            for (int i = 0; i < fields.Length; i += 2) form[Name(fields[i])] = fields[i + 1];
            if (target != null) form["__EVENTTARGET"] = Regex.Match(Html, "__doPostBack\\(&#39;([^&]*" + Regex.Escape(target) + ")&#39;").Groups[1].Value;
            return Open(Url.ToString(), string.Join("&", form.Select(f => Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value))));
        }

        /// <summary>Clicks the image button whose name ends so.</summary>
        public string Click(string button, params string[] fields)
        {
            string name = Name(button);
            return PostBack(null, fields.Concat(new[] { name + ".x", "1", name + ".y", "1" }).ToArray());
        }

        /// <summary>Clicks the link button (a menu button) that shows this text.</summary>
        public string ClickLink(string text)
        {
            return PostBack(Regex.Match(Html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">" + Regex.Escape(text) + "</a>").Groups[1].Value);
        }

        /// <summary>The inner html of the element whose id ends so.</summary>
        public string Inner(string idSuffix)
        {
            return Regex.Match(Html, "id=\"[^\"]*" + Regex.Escape(idSuffix) + "\"[^>]*>(.*?)</", RegexOptions.Singleline).Groups[1].Value;
        }

        private string Name(string suffix)
        {
            Match match = Regex.Match(Html, "name=\"([^\"]*" + Regex.Escape(suffix) + ")\"");
            return match.Success ? match.Groups[1].Value : suffix;
        }

        private string Open(string url, string form)
        {
            HttpWebRequest request = (HttpWebRequest) WebRequest.Create(url);
            request.CookieContainer = cookies;
            if (form != null)
            {
                byte[] body = Encoding.UTF8.GetBytes(form);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                using (Stream stream = request.GetRequestStream()) stream.Write(body, 0, body.Length);
            }
            using (HttpWebResponse response = (HttpWebResponse) request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                Url = response.ResponseUri;
                Html = reader.ReadToEnd();
            }
            return Html;
        }
    }
}
