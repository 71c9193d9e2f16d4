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
    /// A browser of the started site (scripts/site.sh start; http://127.0.0.1, port SITE_PORT or 80): keeps the
    /// cookies and posts each form back with the current values of the page last read, changed by the fields given.
    /// </summary>
    public class SiteBrowser
    {
        public static readonly string Site = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("SITE_PORT") ?? "80") + "/";

        private readonly CookieContainer cookies = new CookieContainer();

        public string Html { get; private set; } = "";
        public Uri Url { get; private set; }
        /// <summary>The Location of the last answer; posts back follow it only while Follow is true.</summary>
        public string Location { get; private set; }
        public bool Follow { get; set; } = true;

        /// <summary>Requests a page; with follow false, returns the status and Location instead of following.</summary>
        public HttpWebResponse Open(string path, string form = null, bool follow = true)
        {
            HttpWebRequest request = (HttpWebRequest) WebRequest.Create(path.StartsWith("http") ? path : Site + path);
            request.CookieContainer = cookies;
            request.AllowAutoRedirect = follow;
            if (form != null)
            {
                byte[] body = Encoding.UTF8.GetBytes(form);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                using (Stream stream = request.GetRequestStream()) stream.Write(body, 0, body.Length);
            }
            HttpWebResponse response = (HttpWebResponse) request.GetResponse();
            using (StreamReader reader = new StreamReader(response.GetResponseStream())) Html = reader.ReadToEnd();
            Url = response.ResponseUri;
            Location = response.Headers["Location"];
            return response;
        }

        public void Get(string path)
        {
            Open(path).Close();
        }

        /// <summary>Posts the page back; fields are pairs of a name suffix and a value, target the control that posts.</summary>
        public void PostBack(string target, params string[] fields)
        {
            Dictionary<string, string> form = Inputs();
            for (int i = 0; i < fields.Length; i += 2) form[Name(fields[i])] = fields[i + 1];
            if (target != null) form["__EVENTTARGET"] = Regex.Match(Html, @"__doPostBack\(\\?&#39;([^&\\]*" + Regex.Escape(target) + @")\\?&#39;").Groups[1].Value;
            Open(Url.ToString(), string.Join("&", form.Select(f => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value))), Follow).Close();
        }

        /// <summary>Clicks the image button whose name ends so.</summary>
        public void Click(string button, params string[] fields)
        {
            string name = Name(button);
            PostBack(null, fields.Concat(new[] { name + ".x", "1", name + ".y", "1" }).ToArray());
        }

        /// <summary>Clicks the link button (a menu button) that shows this text.</summary>
        public void ClickLink(string text)
        {
            PostBack(Regex.Match(Html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">" + Regex.Escape(text) + "</a>").Groups[1].Value);
        }

        /// <summary>Picks an option of the list whose name ends so, as its AutoPostBack does.</summary>
        public void Select(string list, string value)
        {
            PostBack(list, list, value);
        }

        /// <summary>The inner html of the element whose id ends so, entities decoded.</summary>
        public string Inner(string idSuffix)
        {
            return WebUtility.HtmlDecode(Regex.Match(Html, "id=\"[^\"]*" + Regex.Escape(idSuffix) + "\"[^>]*>(.*?)</", RegexOptions.Singleline).Groups[1].Value);
        }

        /// <summary>The options (value, text) of the list whose name ends so.</summary>
        public List<KeyValuePair<string, string>> Options(string list)
        {
            string select = Regex.Match(Html, "<select name=\"[^\"]*" + Regex.Escape(list) + "\".*?</select>", RegexOptions.Singleline).Value;
            return Regex.Matches(select, "<option (?:selected=\"selected\" )?value=\"([^\"]*)\">([^<]*)<").Cast<Match>()
                .Select(m => new KeyValuePair<string, string>(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value))).ToList();
        }

        /// <summary>The rows of the page's tables, cells joined by '|'.</summary>
        public List<string> Rows()
        {
            return Regex.Matches(Html, "<tr.*?</tr>", RegexOptions.Singleline).Cast<Match>()
                .Select(row => string.Join("|", Regex.Matches(row.Value, "<t[dh][^>]*>(.*?)</t[dh]>", RegexOptions.Singleline).Cast<Match>().Select(c => WebUtility.HtmlDecode(c.Groups[1].Value.Trim())))).ToList();
        }

        private string Name(string suffix)
        {
            Match match = Regex.Match(Html, "name=\"([^\"]*" + Regex.Escape(suffix) + ")\"");
            return match.Success ? match.Groups[1].Value : suffix;
        }

        // the page's text, hidden and password boxes and its lists' selected options that are not disabled
        private Dictionary<string, string> Inputs()
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (Match input in Regex.Matches(Html, "<input ([^>]*)>"))
            {
                Dictionary<string, string> a = Regex.Matches(input.Groups[1].Value, "(\\w+)=\"([^\"]*)\"").Cast<Match>().GroupBy(m => m.Groups[1].Value).ToDictionary(g => g.Key, g => WebUtility.HtmlDecode(g.First().Groups[2].Value));
                if (a.ContainsKey("name") && !a.ContainsKey("disabled") && new[] { "text", "hidden", "password" }.Contains(a.ContainsKey("type") ? a["type"] : "")) form[a["name"]] = a.ContainsKey("value") ? a["value"] : "";
            }
            foreach (Match select in Regex.Matches(Html, "<select name=\"([^\"]*)\".*?</select>", RegexOptions.Singleline))
            {
                if (Regex.IsMatch(select.Value, "^<select[^>]* disabled=")) continue;
                Match selected = Regex.Match(select.Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                if (selected.Success) form[select.Groups[1].Value] = WebUtility.HtmlDecode(selected.Groups[1].Value);
            }
            return form;
        }
    }
}
