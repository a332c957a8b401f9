using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Renlaza.GALVARA.Web.SurveyUser.Pages
{
    public partial class Default : System.Web.UI.Page
    {

    }
}
