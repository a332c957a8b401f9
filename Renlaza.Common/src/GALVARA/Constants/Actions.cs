namespace Renlaza.GALVARA.Common.Constants
{
    /// <summary>
    /// Actions of the licence panel (audit and permission ids).
    /// </summary>
    public enum Actions
    {
        LicenseConfiguration = 185,
        SetNamedUser = 183,
        DeleteLicense = 184
    }
}
