namespace Renlaza.Common
{
    /// <summary>
    /// Application ids.
    /// </summary>
    public enum AppInformation
    {
        RenlazaGALVARA = 1
    }
}
