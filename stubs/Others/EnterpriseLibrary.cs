// Stand-in for Enterprise Library's Exception Handling and Logging blocks: the types that the console
// names. Every policy logs the exception to the file of appSettings "EnterpriseLibraryLogFile"
// (default enterprise-library.log in the temp folder).
using System;

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    /// <summary>
    /// Handles an exception by the named policy.
    /// </summary>
    public static class ExceptionPolicy
    {
        /// <summary>
        /// Logs the exception under the policy name; false: the policy does not ask to rethrow.
        /// </summary>
        public static bool HandleException(Exception exceptionToHandle, string policyName)
        {
            Logging.Logger.Write(exceptionToHandle, policyName);
            return false;
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Configuration
{
    /// <summary>
    /// The pages import this namespace; the policies have no settings of their own here.
    /// </summary>
    internal static class ExceptionHandlingSettings
    {
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    /// <summary>
    /// Writes log entries to the configured file.
    /// </summary>
    public static class Logger
    {
        public static void Write(object message, string category)
        {
            Stubs.LogFile.Append("EnterpriseLibraryLogFile", "enterprise-library.log", category + "\t" + message);
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Configuration
{
    /// <summary>
    /// The pages import this namespace; the log file is the appSettings key named above.
    /// </summary>
    internal static class LoggingSettings
    {
    }
}
