using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Threading;
using System.Web;
using System.Web.UI;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Business.Facade;

namespace Renlaza.GALVARA.Web.Console.App_Code
{
    /// <summary>
    /// Session, permissions, audit and language of the console.
    /// </summary>
    public class Controller
    {
        #region Properties

        /// <summary>
        /// Application id (web.config appSettings ApplicationId).
        /// </summary>
        public static int ApplicationId
        {
            get { return int.Parse(ConfigurationManager.AppSettings["ApplicationId"]); }
        }

        /// <summary>
        /// Product id of the licences (web.config appSettings ProductId).
        /// </summary>
        public static int ProductId
        {
            get { return int.Parse(ConfigurationManager.AppSettings["ProductId"]); }
        }

        private static UserInfo User
        {
            get { return HttpContext.Current.Session == null ? null : HttpContext.Current.Session["User"] as UserInfo; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Signs the user in: the user and the actions the user's profile allows go into the session.
        /// </summary>
        public static void SignIn(UserInfo user)
        {
            HttpContext.Current.Session["Actions"] = new Authorization().GetUserActions(ApplicationId, user.Id);
            HttpContext.Current.Session["User"] = user;
        }

        /// <summary>
        /// Whether the signed-in user may do the action.
        /// </summary>
        public static bool HasPermition(int actionId)
        {
            var actions = User == null ? null : HttpContext.Current.Session["Actions"] as List<ActionInfo>;
            return actions != null && actions.Exists(a => a.Id == actionId);
        }

        /// <summary>
        /// Audits an action of the signed-in user; returns the audit record's id.
        /// </summary>
        public static int ReviewAction(EventLogInfo action)
        {
            return User == null ? 0 : new Authorization().AuditAction(action, User.Id);
        }

        /// <summary>
        /// Closes an audit record.
        /// </summary>
        public static void UpdateAction(int actionId, DateTime endDate, string description)
        {
            new Authorization().UpdateAction(actionId, endDate, description);
        }

        /// <summary>
        /// A page asked for without a signed-in user sends to Logout.aspx with the session-ended message,
        /// except the sign-in and logout pages and the pages whose master checks it itself.
        /// </summary>
        public static void ValidateSession()
        {
            var page = HttpContext.Current.Handler as Page;
            if (page == null || HttpContext.Current.Session == null || User != null || page is Index || page is Logout)
            {
                return;
            }
            page.PreInit += delegate
            {
                if (!CheckingMasters.Contains(System.IO.Path.GetFileName(page.MasterPageFile ?? "")))
                {
                    HttpContext.Current.Session["Error"] = HttpContext.GetGlobalResourceObject("Resource", "SessionEnd");
                    page.Response.Redirect("~/Logout.aspx");
                }
            };
        }

        /// <summary>
        /// The user's language, else the browser's.
        /// </summary>
        public static void SetLanguage()
        {
            var request = HttpContext.Current.Request;
            string language = User != null && !string.IsNullOrEmpty(User.Language) ? User.Language
                : request.UserLanguages != null && request.UserLanguages.Length > 0 ? request.UserLanguages[0].Split(';')[0] : null;
            try
            {
                if (!string.IsNullOrEmpty(language))
                {
                    Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(language);
                    Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                }
            }
            catch (CultureNotFoundException)
            {
            }
        }

        /// <summary>
        /// Masters that send a page without a signed-in user away themselves.
        /// </summary>
        private static readonly List<string> CheckingMasters = new List<string> { "DefaultPage.Master", "Detail.Master", "Info.Master", "PcBrowser.Master", "Search.Master" };

        #endregion
    }
}
