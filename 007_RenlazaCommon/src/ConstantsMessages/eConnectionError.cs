namespace ConstantsMessages
{
    /// <summary>
    /// Results that a station's agent gives for service actions (beside 100001 process killed,
    /// 100014 session closed, 100015 file transferred and 100016 folder created).
    /// </summary>
    public enum eConnectionError
    {
        SucessfulStartService = 100002,
        SucessfulStopService = 100003,
        SucessfulPauseService = 100004,

        /// <summary>
        /// The item acted on is no longer there: the list needs a refresh.
        /// </summary>
        SucessfulRefreshService = 100099
    }
}
