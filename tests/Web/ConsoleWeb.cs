using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using Database = Renlaza.GALVARA.Data.Access.Database;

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
        /// Adds console user <paramref name="id"/> (login <paramref name="login"/>, the administrator's password) with a
        /// profile of the same id that holds every action but <paramref name="without"/>.
        /// </summary>
        public static void AddUser(Database db, int id, string login, params int[] without)
        {
            db.Execute("insert into profile (id, name) values (@p0, @p1); insert into profile_action (profileid, applicationid, actionid) "
                + "select @p0, applicationid, id from action where not id = any(@p2); insert into users (coduser, uname, username, password, "
                + "state, language) select @p0, @p1, @p1, password, 1, 'en' from users where username = 'admin'; "
                + "insert into user_profile (coduser, profileid) values (@p0, @p0)", id, login, without);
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

        /// <summary>
        /// Follows the postback link (group tree node, section, menu item) whose text is <paramref name="text"/>
        /// (and whose target holds <paramref name="within"/>).
        /// </summary>
        public static void Follow(this WebSession web, string text, IDictionary<string, string> fields = null, string within = "")
        {
            var link = Regex.Match(web.Html, "__doPostBack\\((?:'|&#39;)([^'&]*" + within + "[^'&]*)(?:'|&#39;),(?:'|&#39;)([^'&]*)(?:'|&#39;)\\)\"[^>]*>" + Regex.Escape(text) + "</a>");
            if (!link.Success)
            {
                throw new InvalidOperationException("No link " + text + " on " + web.Url);
            }
            web.PostBack(HttpUtility.HtmlDecode(link.Groups[1].Value), HttpUtility.HtmlDecode(link.Groups[2].Value), fields);
        }

        /// <summary>
        /// The last page's grid (its table) whose id is <paramref name="id"/> or ends with _<paramref name="id"/>.
        /// </summary>
        public static string Grid(this WebSession web, string id)
        {
            return Regex.Match(web.Html, "id=\"(?:[^\"]*_)?" + id + "\".*?</table>", RegexOptions.Singleline).Value;
        }

        /// <summary>
        /// The form field that selects the grid's row holding the text.
        /// </summary>
        public static Dictionary<string, string> Select(this WebSession web, string grid, string text)
        {
            var row = Regex.Match(web.Grid(grid), "data-i=\"(\\d+)\"(?:(?!</tr>).)*" + Regex.Escape(text), RegexOptions.Singleline);
            if (!row.Success)
            {
                throw new InvalidOperationException(text + " not listed on " + web.Url);
            }
            return new Dictionary<string, string> { { web.Field(grid), row.Groups[1].Value } };
        }

        /// <summary>
        /// On the main page: shows the group, selects the station's row in the System section (or the row holding
        /// <paramref name="alias"/> in the grid of another section) and opens the pop-up of the menu item (its
        /// showwindow address, which it gives).
        /// </summary>
        public static string OpenFromMenu(this WebSession web, string group, string alias, string menuItem, string section = null, string grid = "grdSystem")
        {
            web.Follow(group);
            if (section != null)
            {
                web.Follow(section);
            }
            web.Follow(menuItem, web.Select(grid, "<td>" + alias + "</td>"), "menu_app");
            string url = Regex.Match(web.Html, "showwindow\\(\\d+,'([^']*)'\\)").Groups[1].Value;
            web.Get(url);
            return url;
        }
    }
}
