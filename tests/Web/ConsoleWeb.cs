using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;

namespace Tests.Web
{
    /// <summary>
    /// The console from a test: signing in, and the postback targets of its pages.
    /// </summary>
    public static class ConsoleWeb
    {
        /// <summary>
        /// A session signed in to the console (by default the seeded administrator), on the main page.
        /// </summary>
        public static WebSession SignIn(string user = "admin", string password = "admin")
        {
            var web = new WebSession(WebSession.ConsoleUrl);
            web.Get("Index.aspx");
            web.Click("btnSignIn", new Dictionary<string, string> { { "txtUser", user }, { "txtPassword", password } });
            return web;
        }

        /// <summary>
        /// The first __doPostBack target of the last page whose name ends with <paramref name="suffix"/>.
        /// </summary>
        public static string Target(this WebSession web, string suffix)
        {
            var m = Regex.Match(web.Html, "__doPostBack\\((?:'|&#39;)([^'&]*" + Regex.Escape(suffix) + ")(?:'|&#39;)");
            if (!m.Success)
            {
                throw new InvalidOperationException("No postback target *" + suffix + " on " + web.Url);
            }
            return HttpUtility.HtmlDecode(m.Groups[1].Value);
        }
    }
}
