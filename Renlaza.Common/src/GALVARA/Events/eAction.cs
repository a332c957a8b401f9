namespace Renlaza.GALVARA.Common.Events
{
    /// <summary>
    /// Actions on a station's services (audit and permission ids).
    /// </summary>
    public enum eAction
    {
        SERVICESTOP = 101,
        SERVICESTART = 102,
        SERVICEPAUSE = 245
    }
}
