using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace CountWidget.Tests.Members
{
    /// <summary>
    /// A browser of the started site (scripts/site.sh start; http://127.0.0.1, port SITE_PORT or 80):
    /// keeps the session cookie and posts each form back with the view state of the page last read.
    /// </summary>
    public class MemberBrowser
    {
        public static readonly string Site = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("SITE_PORT") ?? "80") + "/";

        private readonly CookieContainer cookies = new CookieContainer();

        public string Html { get; private set; } = "";
        public Uri Url { get; private set; }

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
            return response;
        }

        public string Get(string path)
        {
            Open(path).Close();
            return Html;
        }

        /// <summary>Posts the form back: its current values, changed by the fields given (keys are name suffixes).</summary>
        public string Post(Dictionary<string, string> fields, string eventTarget = "")
        {
            Dictionary<string, string> form = Inputs();
            foreach (KeyValuePair<string, string> field in fields) form[Name(field.Key) ?? field.Key] = field.Value;
            form["__EVENTTARGET"] = (eventTarget == "") ? "" : Name(eventTarget);
            Open(Url.ToString(), string.Join("&", form.Select(f => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value)))).Close();
            return Html;
        }

        /// <summary>Clicks the image button whose name ends so.</summary>
        public string Click(string button, Dictionary<string, string> fields = null)
        {
            Dictionary<string, string> all = new Dictionary<string, string>(fields ?? new Dictionary<string, string>());
            all[Name(button) + ".x"] = "1";
            all[Name(button) + ".y"] = "1";
            return Post(all);
        }

        /// <summary>Picks an option of the list whose name ends so, as its AutoPostBack does.</summary>
        public string Select(string list, string value)
        {
            return Post(new Dictionary<string, string> { { list, value } }, list);
        }

        /// <summary>The full name of the page's field whose name ends so.</summary>
        public string Name(string suffix)
        {
            Match match = Regex.Match(Html, "name=\"([^\"]*" + Regex.Escape(suffix) + ")\"");
            return match.Success ? match.Groups[1].Value : null;
        }

        /// <summary>The text of the span whose id ends so.</summary>
        public string Span(string idSuffix)
        {
            return WebUtility.HtmlDecode(Regex.Match(Html, "<span id=\"[^\"]*" + Regex.Escape(idSuffix) + "\"[^>]*>([^<]*)</span>").Groups[1].Value);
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
