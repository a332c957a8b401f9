namespace Renlaza.GALVARA.Web.Console.App_Code
{
    /// <summary>
    /// Session information (named by an alias in SoftwareDetached; no member is used).
    /// </summary>
    public class SessionInfo
    {
    }
}
