// Shared by the stand-ins that write a log (Enterprise Library, service desk, agent): appends lines to a file
// named by an appSettings key, or to a default file in the temp folder.
using System;
using System.Configuration;
using System.IO;

namespace Stubs
{
    /// <summary>
    /// A log file named in configuration.
    /// </summary>
    internal static class LogFile
    {
        private static readonly object sync = new object();

        internal static void Append(string settingKey, string defaultName, string line)
        {
            string path = ConfigurationManager.AppSettings[settingKey] ?? Path.Combine(Path.GetTempPath(), defaultName);
            lock (sync)
                File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + line + Environment.NewLine);
        }
    }
}
