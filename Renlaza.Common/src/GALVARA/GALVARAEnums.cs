namespace Renlaza.GALVARA.Common
{
    /// <summary>
    /// Enumerations of the console.
    /// </summary>
    public class GALVARAEnums
    {
        /// <summary>
        /// Section table ids (as the main page passes them for the same sections).
        /// </summary>
        public enum TablesID
        {
            Equipos_Table = 12,
            Services_Table = 14
        }
    }
}
