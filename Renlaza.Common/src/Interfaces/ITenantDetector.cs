namespace Renlaza.Common.Interfaces
{
    /// <summary>
    /// Gives the name of the tenant that the current request belongs to.
    /// </summary>
    public interface ITenantDetector
    {
        string GetTenantName();
    }
}
