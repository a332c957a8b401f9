using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace Tests.Web
{
    /// <summary>
    /// A browser session against one of the running web apps (scripts/test.sh starts them): keeps the
    /// cookies (the ASP.NET session), reads the last page's form and posts it back as a browser does.
    /// </summary>
    public class WebSession
    {
        private readonly CookieContainer cookies = new CookieContainer();

        public WebSession(string baseUrl)
        {
            BaseUrl = new Uri(baseUrl);
        }

        /// <summary>Another window of the same browser (its cookies), e.g. a pop-up that <paramref name="opener"/> opens.</summary>
        public WebSession(WebSession opener)
        {
            BaseUrl = opener.Url;
            cookies = opener.cookies;
        }

        /// <summary>The console's URL (GALVARA_CONSOLE_URL, set by scripts/test.sh).</summary>
        public static string ConsoleUrl { get { return Environment.GetEnvironmentVariable("GALVARA_CONSOLE_URL") ?? "http://127.0.0.1:8090/"; } }

        /// <summary>The survey app's URL (GALVARA_SURVEY_URL).</summary>
        public static string SurveyUrl { get { return Environment.GetEnvironmentVariable("GALVARA_SURVEY_URL") ?? "http://127.0.0.1:8091/"; } }

        public Uri BaseUrl { get; private set; }

        /// <summary>Address of the last page (after redirects).</summary>
        public Uri Url { get; private set; }

        /// <summary>The last page's HTML.</summary>
        public string Html { get; private set; }

        /// <summary>The last response's content type and body bytes (downloads).</summary>
        public string ContentType { get; private set; }

        public byte[] Body { get; private set; }

        public string Get(string path)
        {
            return Send((HttpWebRequest)WebRequest.Create(new Uri(Url ?? BaseUrl, path)), null);
        }

        /// <summary>
        /// Posts the last page's form back: its fields as the page holds them, changed by
        /// <paramref name="fields"/> (a null value removes a field, e.g. an unchecked check box), with
        /// __EVENTTARGET/__EVENTARGUMENT set as __doPostBack(target, argument) does.
        /// </summary>
        public string PostBack(string eventTarget, string eventArgument = "", IDictionary<string, string> fields = null)
        {
            return PostBack(eventTarget, eventArgument, fields, null, null, null);
        }

        /// <summary>
        /// Posts the form back as a browser does with a file chosen in the file input <paramref name="input"/>
        /// (multipart/form-data).
        /// </summary>
        public string Upload(string eventTarget, string eventArgument, string input, string fileName, byte[] file)
        {
            return PostBack(eventTarget, eventArgument, null, input, fileName, file);
        }

        private string PostBack(string eventTarget, string eventArgument, IDictionary<string, string> fields, string input, string fileName, byte[] file)
        {
            var form = FormFields(Html);
            form["__EVENTTARGET"] = eventTarget;
            form["__EVENTARGUMENT"] = eventArgument;
            if (fields != null)
            {
                foreach (var pair in fields)
                {
                    if (pair.Value == null) form.Remove(pair.Key); else form[pair.Key] = pair.Value;
                }
            }
            var action = Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            var url = action.Success ? new Uri(Url, HttpUtility.HtmlDecode(action.Groups[1].Value)) : Url;
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            var body = new StringBuilder();
            if (input != null)
            {
                request.ContentType = "multipart/form-data; boundary=WebSessionPart";
                foreach (var pair in form)
                {
                    body.Append("--WebSessionPart\r\nContent-Disposition: form-data; name=\"" + pair.Key + "\"\r\n\r\n" + pair.Value + "\r\n");
                }
                body.Append("--WebSessionPart\r\nContent-Disposition: form-data; name=\"" + input + "\"; filename=\"" + fileName
                    + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                var head = Encoding.UTF8.GetBytes(body.ToString());
                var tail = Encoding.UTF8.GetBytes("\r\n--WebSessionPart--\r\n");
                var all = new byte[head.Length + file.Length + tail.Length];
                head.CopyTo(all, 0);
                file.CopyTo(all, head.Length);
                tail.CopyTo(all, head.Length + file.Length);
                return Send(request, all);
            }
            foreach (var pair in form)
            {
                body.Append(body.Length == 0 ? "" : "&").Append(HttpUtility.UrlEncode(pair.Key)).Append('=').Append(HttpUtility.UrlEncode(pair.Value));
            }
            request.ContentType = "application/x-www-form-urlencoded";
            return Send(request, Encoding.UTF8.GetBytes(body.ToString()));
        }

        /// <summary>Clicks a submit button (its name as the page renders it).</summary>
        public string Click(string buttonName, IDictionary<string, string> fields = null)
        {
            var all = new Dictionary<string, string>(fields ?? new Dictionary<string, string>());
            all[buttonName] = Value(buttonName) ?? "";
            return PostBack("", "", all);
        }

        /// <summary>The value the last page's form holds for a field, or null.</summary>
        public string Value(string name)
        {
            string value;
            return FormFields(Html).TryGetValue(name, out value) ? value : null;
        }

        /// <summary>The full name of the first form field whose name ends with <paramref name="suffix"/>.</summary>
        public string Field(string suffix)
        {
            foreach (Match m in Regex.Matches(Html, "name=\"([^\"]*" + Regex.Escape(suffix) + ")\""))
            {
                return HttpUtility.HtmlDecode(m.Groups[1].Value);
            }
            throw new InvalidOperationException("No field *" + suffix + " on " + Url);
        }

        private string Send(HttpWebRequest request, byte[] body)
        {
            request.CookieContainer = cookies;
            request.AllowAutoRedirect = true;
            request.Timeout = 300000;
            if (body != null)
            {
                using (var stream = request.GetRequestStream()) stream.Write(body, 0, body.Length);
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                response = (HttpWebResponse)e.Response;
            }
            using (response)
            using (var memory = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(memory);
                Body = memory.ToArray();
                ContentType = response.ContentType;
                Url = response.ResponseUri;
                Html = Encoding.UTF8.GetString(Body);
                if ((int)response.StatusCode >= 500)
                {
                    throw new InvalidOperationException(Url + " answered " + (int)response.StatusCode + ":\n" + Html);
                }
            }
            return Html;
        }

        /// <summary>Fields a browser would send: inputs (checked boxes only), selected options, text areas.</summary>
        private static Dictionary<string, string> FormFields(string html)
        {
            var fields = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(html, "<input\\b[^>]*>", RegexOptions.IgnoreCase))
            {
                var name = Attribute(m.Value, "name");
                var type = (Attribute(m.Value, "type") ?? "text").ToLowerInvariant();
                if (name == null || type == "submit" || type == "button" || type == "image" || type == "file") continue;
                if ((type == "checkbox" || type == "radio") && !Regex.IsMatch(m.Value, "\\schecked\\b", RegexOptions.IgnoreCase)) continue;
                fields[name] = Attribute(m.Value, "value") ?? (type == "checkbox" || type == "radio" ? "on" : "");
            }
            foreach (Match m in Regex.Matches(html, "<select\\b([^>]*)>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                var name = Attribute(m.Groups[1].Value, "name");
                if (name == null) continue;
                var options = Regex.Matches(m.Groups[2].Value, "<option\\b[^>]*>", RegexOptions.IgnoreCase);
                foreach (Match o in options)
                {
                    if (!fields.ContainsKey(name) || Regex.IsMatch(o.Value, "\\sselected\\b", RegexOptions.IgnoreCase))
                    {
                        fields[name] = Attribute(o.Value, "value") ?? "";
                    }
                }
            }
            foreach (Match m in Regex.Matches(html, "<textarea\\b([^>]*)>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                var name = Attribute(m.Groups[1].Value, "name");
                if (name != null) fields[name] = HttpUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
            }
            return fields;
        }

        private static string Attribute(string tag, string name)
        {
            var m = Regex.Match(tag, "\\s" + name + "\\s*=\\s*(\"([^\"]*)\"|'([^']*)')", RegexOptions.IgnoreCase);
            return m.Success ? HttpUtility.HtmlDecode(m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value) : null;
        }
    }
}
