namespace Renlaza.GALVARA.Common.Config
{
    /// <summary>
    /// Setting ids.
    /// </summary>
    public enum eSetting
    {
        /// <summary>
        /// The TCP port of the stations' agent.
        /// </summary>
        ARAConsolePort = 1
    }
}
