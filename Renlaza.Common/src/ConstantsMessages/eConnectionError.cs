namespace ConstantsMessages
{
    /// <summary>
    /// Results that a station's agent gives for service actions (beside 100001 process killed,
    /// 100014 session closed, 100015 file transferred and 100016 folder created).
    /// </summary>
    public enum eConnectionError
    {
        SucessfulStartService = 100010,
        SucessfulStopService = 100011,
        SucessfulPauseService = 100012,

        /// <summary>
        /// The item acted on is no longer there: the list needs a refresh.
        /// </summary>
        SucessfulRefreshService = 100099
    }
}
