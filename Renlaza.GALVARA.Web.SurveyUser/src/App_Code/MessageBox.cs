using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Collections;

namespace Renlaza.GALVARA.Web.SurveyUser.App_Code
{
    /// <summary>
    /// MessageBox desde el servidor
    /// </summary>
    public class MessageBox
    {
        #region Atributos

        private static Hashtable m_executingPages = new Hashtable();
        #endregion

        #region Metodos

        public static void Show(string sMessage)
        {
            // Find Parent Page
            if (!m_executingPages.Contains(HttpContext.Current.Handler))
            {
                Page oObjectPage = (HttpContext.Current.Handler as Page);

                // Parent Page found
                if (oObjectPage != null)
                {
                    Queue oMessageQueue = new Queue();
                    oMessageQueue.Enqueue(sMessage);
                    // Hashtable: un solo hilo escribe a la vez (las lecturas no necesitan el bloqueo)
                    lock (m_executingPages)
                    {
                        m_executingPages.Add(HttpContext.Current.Handler, oMessageQueue);
                    }
                    oObjectPage.Unload += new EventHandler(ExecutingPage_Unload);
                }

                return;
            }
            else
            {
                Queue oCurrentQueue = (Queue)m_executingPages[HttpContext.Current.Handler];
                oCurrentQueue.Enqueue(sMessage);
            }

        }
        /// <summary>
        /// Mostrar mensaje con el Resource indicado (Este resource global es el de la aplicacion)
        /// </summary>
        /// <param name="sResource">Nombre del Objeto global</param>
        /// <param name="sMessage">Llave dentro del global</param>
        public static void ShowGlobal(string sResource, string sMessage)
        {
            Show((string)HttpContext.GetGlobalResourceObject(sResource, sMessage));
        }
        /// <summary>
        /// Mostrar mensaje prefefinido en el Resource Global (este resource global es el de la aplicacion)
        /// </summary>
        /// <param name="sMessage">Nombre del global a consultar</param>
        public static void ShowGlobal(string sMessage)
        {
            Show((string)HttpContext.GetGlobalResourceObject("Resource", sMessage));
        }

        private static void ExecutingPage_Unload(object sender, EventArgs e)
        {
            string sMessage;

            Queue oMessageQueue = (Queue)m_executingPages[HttpContext.Current.Handler];

            if (oMessageQueue != null)
            {
                StringBuilder sbScript = new StringBuilder();
                int iCountMessage = oMessageQueue.Count;

                sbScript.Append("<script language='javascript'>");
                sbScript.Append("radalert( \"");

                while (iCountMessage-- > 0)
                {
                    sMessage = (string)oMessageQueue.Dequeue();
                    sMessage = sMessage.Replace("\\", "\\\\");
                    sMessage = sMessage.Replace("\n", "\\n");
                    sMessage = sMessage.Replace("\"", "'");
                    sbScript.Append(sMessage);
                    if (iCountMessage > 0)
                    {
                        sbScript.Append("<br />");
                    }
                }

                sbScript.Append("\", 400, 200,\"Renlaza ASSET MANAGEMENT &reg; Web Edition\" );");
                sbScript.Append("</script>");

                lock (m_executingPages)
                {
                    m_executingPages.Remove(HttpContext.Current.Handler);
                }
                HttpContext.Current.Response.Write(sbScript.ToString());
            }
        }
        #endregion
    }
}
