/*
 * Master page code-behind with an empty Page_Load. Content pages place their markup in its
 * ContentPlaceHolder1 region inside form1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Renlaza.GALVARA.Web.SurveyUser.MasterPages
{
    public partial class Search : System.Web.UI.MasterPage
    {
        #region Eventos

        #region Page

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        #endregion
        #endregion
    }
}
