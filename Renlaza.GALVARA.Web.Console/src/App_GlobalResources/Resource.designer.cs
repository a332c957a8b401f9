using System.Web;

namespace Resources
{
    /// <summary>
    /// The keys of App_GlobalResources/Resource.resx that the code reads as properties.
    /// </summary>
    public class Resource
    {
        private static string Get(string key)
        {
            return (string)HttpContext.GetGlobalResourceObject("Resource", key);
        }

        public static string ChooseConnectionType { get { return Get("ChooseConnectionType"); } }

        public static string ChooseDeleteRecord { get { return Get("ChooseDeleteRecord"); } }

        public static string Code { get { return Get("Code"); } }

        public static string Description { get { return Get("Description"); } }

        public static string EnterIpAddress { get { return Get("EnterIpAddress"); } }

        public static string ExistingValue { get { return Get("ExistingValue"); } }

        public static string LevelRestricted { get { return Get("LevelRestricted"); } }

        public static string LookUpField { get { return Get("LookUpField"); } }

        public static string LookUpFieldSettings { get { return Get("LookUpFieldSettings"); } }

        public static string Name { get { return Get("Name"); } }

        public static string NoInvent { get { return Get("NoInvent"); } }

        public static string RCInit { get { return Get("RCInit"); } }

        public static string RCTerminated { get { return Get("RCTerminated"); } }

        public static string RCWith { get { return Get("RCWith"); } }

        public static string RCWithout { get { return Get("RCWithout"); } }

        public static string RemoteControl { get { return Get("RemoteControl"); } }

        public static string RemoteControlIp { get { return Get("RemoteControlIp"); } }

        public static string RouteWhereComponentWasInstalled { get { return Get("RouteWhereComponentWasInstalled"); } }

        public static string SelectTypeRC { get { return Get("SelectTypeRC"); } }

        public static string SendMail { get { return Get("SendMail"); } }

        public static string SendMailAlert { get { return Get("SendMailAlert"); } }

        public static string SessionRecorded { get { return Get("SessionRecorded"); } }

        public static string ShoulChooseField { get { return Get("ShoulChooseField"); } }

        public static string ShouldTypingCorrectlyIp { get { return Get("ShouldTypingCorrectlyIp"); } }

        public static string ShouldTypingIp { get { return Get("ShouldTypingIp"); } }

        public static string ShouldTypingName { get { return Get("ShouldTypingName"); } }

        public static string ShouldTypingValue { get { return Get("ShouldTypingValue"); } }

        public static string SortListRemoteControl { get { return Get("SortListRemoteControl"); } }

        public static string StationProfile { get { return Get("StationProfile"); } }

        public static string StationProfileUpdateSuccessfully { get { return Get("StationProfileUpdateSuccessfully"); } }

        public static string SurveyGeneratedSuccessfully { get { return Get("SurveyGeneratedSuccessfully"); } }

        public static string SurveyOptionValidate { get { return Get("SurveyOptionValidate"); } }

        public static string SurveySubTittle { get { return Get("SurveySubTittle"); } }

        public static string TextCallWizardSurvey { get { return Get("TextCallWizardSurvey"); } }

        public static string ValidateNotNumerical { get { return Get("ValidateNotNumerical"); } }

        public static string Value { get { return Get("Value"); } }

        public static string Workstationdetail { get { return Get("Workstationdetail"); } }

        public static string YouMustSelectGrid { get { return Get("YouMustSelectGrid"); } }
    }
}
