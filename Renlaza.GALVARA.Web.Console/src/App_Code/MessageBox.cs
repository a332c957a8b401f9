using System.Collections.Generic;
using System.Web;
using System.Web.UI;

namespace Renlaza.GALVARA.Web.Console.App_Code
{
    /// <summary>
    /// Message box from the server: the messages of a request are shown together (radalert) when the page has loaded.
    /// </summary>
    public class MessageBox
    {
        #region Metodos

        public static void Show(string sMessage)
        {
            Page page = HttpContext.Current.Handler as Page;
            if (page == null)
            {
                return;
            }
            var messages = HttpContext.Current.Items[typeof(MessageBox)] as List<string>;
            if (messages == null)
            {
                HttpContext.Current.Items[typeof(MessageBox)] = messages = new List<string>();
                page.PreRenderComplete += delegate
                {
                    page.ClientScript.RegisterStartupScript(typeof(MessageBox), "MessageBox", "radalert("
                        + HttpUtility.JavaScriptStringEncode(string.Join("<br />", messages), true) + ", 400, 200, 'GALVARA');", true);
                };
            }
            messages.Add(HttpUtility.HtmlEncode(sMessage));
        }

        /// <summary>
        /// Shows the text of a key of a global resource.
        /// </summary>
        public static void ShowGlobal(string sResource, string sMessage)
        {
            Show((string)HttpContext.GetGlobalResourceObject(sResource, sMessage));
        }

        /// <summary>
        /// Shows the text of a key of the application's global resource (Resource).
        /// </summary>
        public static void ShowGlobal(string sMessage)
        {
            ShowGlobal("Resource", sMessage);
        }

        #endregion
    }
}
