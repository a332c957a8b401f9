using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Database = Renlaza.GALVARA.Data.Access.Database;
using Xunit;

namespace Tests.Web
{
    /// <summary>
    /// Remote administration from the main page's menu through the running console, against the agent stand-in
    /// (ids 6500-6999): group 6500 holding station "remote-ws" (127.0.0.65, this machine), "remote-host" (no
    /// address, this machine's name) and "remote-off" (no address, a name that is not this machine: offline).
    /// </summary>
    public class RemoteTests : IDisposable
    {
        private readonly Database db = new Database();
        private readonly string unique = "rt" + Guid.NewGuid().ToString("N").Substring(0, 10);

        public RemoteTests()
        {
            Dispose();
            db.Execute("insert into agrupation (id, name, parentid) values (6500, 'Remote group', -2)");
            db.Execute("insert into system (pcid, computername, pcaliasname, assetdate) values (6501, @p0, 'remote-ws', now()), "
                + "(6502, 'offline-station.invalid', 'remote-off', now()), (6503, @p0, 'remote-host', now())", Environment.MachineName);
            db.Execute("insert into ipmacaddress (pcid, ipaddress, macaddress) values (6501, '127.0.0.65', '00-11-22-33-44-65')");
            db.Execute("insert into network (pcid, ipaddress) values (6501, '127.0.0.65')");
            db.Execute("insert into filtertree (ftr_index, pcid) values (6500, 6501), (6500, 6502), (6500, 6503)");
            db.Execute("insert into networkprinters (pcid, name, port) values (6501, 'remote-printer', 'LPT1')");
        }

        public void Dispose()
        {
            db.Execute("delete from system where pcid between 6500 and 6999; delete from agrupation where id between 6500 and 6999; "
                + "delete from users where coduser between 6500 and 6999; delete from profile where id between 6500 and 6999; "
                + "delete from software where swid between 6500 and 6999");
        }

        /// <summary>
        /// A process that the test starts is listed and killed.
        /// </summary>
        [Fact]
        public void ProcessListedAndKilled()
        {
            string program = Path.Combine(Path.GetTempPath(), unique);
            File.Copy("/bin/sleep", program);
            Process process = Process.Start(new ProcessStartInfo(program, "60") { UseShellExecute = false });
            try
            {
                WebSession web = Open("remote-ws", "Processes of the station");
                Assert.Contains("ShowAndClose", web.Html);
                web.PostBack("RadToolbarButtonKill", "", web.Select("grdProcess", unique));
                Assert.Contains("The process was ended.", web.Html);
                Assert.True(process.WaitForExit(5000));
            }
            finally
            {
                if (!process.HasExited) process.Kill();
                File.Delete(program);
            }
        }

        /// <summary>
        /// The connections list holds the console's own listening port.
        /// </summary>
        [Fact]
        public void ConnectionsListed()
        {
            WebSession web = Open("remote-ws", "Network connections of the station");
            Assert.Matches("<td>TCP</td><td>[^<]*</td><td>" + new Uri(WebSession.ConsoleUrl).Port + "</td>", web.Html);
        }

        /// <summary>
        /// A service is stopped, then started.
        /// </summary>
        [Fact]
        public void ServiceStoppedAndStarted()
        {
            WebSession web = Open("remote-ws", "Services of the station");
            web.PostBack("RadToolbarButtonStop", "", web.Select("grdServices", "<td>cron</td>"));
            Assert.Contains("The service was stopped.", web.Html);
            web.PostBack("RadToolbarButtonRefresh");
            Assert.Contains("<td>cron</td><td>Regular background program processing</td><td>Stopped</td>", web.Html);
            web.PostBack("RadToolbarButtonStart", "", web.Select("grdServices", "<td>cron</td>"));
            Assert.Contains("The service was started.", web.Html);
        }

        /// <summary>
        /// A user without the service rights continues no paused service; one with them does.
        /// </summary>
        [Fact]
        public void ServiceContinueNeedsRight()
        {
            ConsoleWeb.AddUser(db, 6500, "remote-user", 101, 102, 245);
            db.Execute("insert into agrupationuser (userid, groupid) values (6500, 6500)");
            WebSession web = Open("remote-ws", "Services of the station");
            web.PostBack("RadToolbarButtonPause", "", web.Select("grdServices", "<td>ssh</td>"));
            Assert.Contains("The service was paused.", web.Html);
            WebSession user = ConsoleWeb.SignIn("remote-user", "admin");
            user.OpenFromMenu("Remote group", "remote-ws", "Services of the station");
            user.PostBack("RadToolbarButtonContinue", "", user.Select("grdServices", "<td>ssh</td>"));
            user.PostBack("RadToolbarButtonRefresh");
            Assert.Contains("<td>ssh</td><td>OpenBSD Secure Shell server</td><td>Paused</td>", user.Html);
            web.PostBack("RadToolbarButtonContinue", "", web.Select("grdServices", "<td>ssh</td>"));
            web.PostBack("RadToolbarButtonRefresh");
            Assert.Contains("<td>ssh</td><td>OpenBSD Secure Shell server</td><td>Started</td>", web.Html);
        }

        /// <summary>
        /// A session is closed on a station that has no address (the agent is called by the station's name).
        /// </summary>
        [Fact]
        public void SessionClosed()
        {
            WebSession web = Open("remote-host", "Sessions of the station");
            string id = Regex.Match(web.Html, "data-i=\"\\d+\"[^>]*>\\s*<td>(\\d+)</td>", RegexOptions.RightToLeft).Groups[1].Value;
            web.PostBack("RadToolbarButtonKill", "", web.Select("grdSessions", "<td>" + id + "</td>"));
            Assert.Contains("The session was closed.", web.Html);
            web.PostBack("RadToolbarButtonRefresh");
            Assert.DoesNotContain("<td>" + id + "</td>", web.Html);
        }

        /// <summary>
        /// A folder is created and listed among the folder's subfolders.
        /// </summary>
        [Fact]
        public void FolderCreatedAndListed()
        {
            string folder = Path.Combine(Path.GetTempPath(), unique);
            Directory.CreateDirectory(folder);
            try
            {
                WebSession web = Open("remote-ws", "Files of the station");
                web.Click("cmdOpen", new Dictionary<string, string> { { "txtPath", folder } });
                web.Click("cmdCreateFolder", new Dictionary<string, string> { { "txtFolder", "rf6500" } });
                Assert.Contains("Done", web.Html);
                Assert.Matches("lstFolders.*>rf6500</a>", web.Html);
                Assert.True(Directory.Exists(Path.Combine(folder, "rf6500")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// A registry key is created, listed, then deleted.
        /// </summary>
        [Fact]
        public void RegistryKeyCreatedAndDeleted()
        {
            WebSession web = Open("remote-ws", "Registry of the station");
            web.PostBack("cboHive", "", new Dictionary<string, string> { { "cboHive", "HKEY_CURRENT_USER" } });
            web.Click("cmdCreateKey", new Dictionary<string, string> { { "txtKeyName", unique } });
            Match key = Regex.Match(web.Html, "Open\\$(\\d+)&#39;\\)\">" + unique + "<", RegexOptions.IgnoreCase);
            Assert.True(key.Success);
            web.PostBack("grdKeys", "Remove$" + key.Groups[1].Value);
            Assert.Contains("Done", web.Html);
            Assert.DoesNotContain(">" + unique + "<", web.Html.ToLowerInvariant());
        }

        /// <summary>
        /// A shutdown reaches the station's agent (its log) and is audited with the agent's answer.
        /// </summary>
        [Fact]
        public void ShutdownRecorded()
        {
            WebSession web = Open("remote-ws", "Shut down");
            string log = AgentLog(() => web.Click("cmdAccept"));
            Assert.Contains("<td>Online</td><td>Done (1)</td>", web.Html);
            Assert.Contains("\t127.0.0.65 ShutdownWorkstation", log);
            Assert.Equal("Online Done (1)", db.Scalar("select auxiliary from event_log where actionid = 8 and ipdestination = '127.0.0.65' order by id desc limit 1"));
        }

        /// <summary>
        /// The printer chosen in the Printers section is deleted on its station by the agent.
        /// </summary>
        [Fact]
        public void PrinterDeleted()
        {
            WebSession web = ConsoleWeb.SignIn();
            web.OpenFromMenu("Remote group", "remote-printer", "Delete the printer", "Printers", "grdNetworkPrinters");
            Assert.Contains("\t127.0.0.65 RemovePrinter remote-printer", AgentLog(() => web.Click("cmdAccept")));
        }

        /// <summary>
        /// The uninstall chosen in the Software section reaches the agent with the station's command as it is stored.
        /// </summary>
        [Fact]
        public void SoftwareUninstalledWithItsCommand()
        {
            db.Execute("insert into software (swid, name) values (6500, 'Remote App'); insert into softwarelist (pcid, swid, uninstallstring) "
                + "values (6501, 6500, '\"C:\\Program Files\\Remote App\\uninst.exe\" /S')");
            WebSession web = ConsoleWeb.SignIn();
            web.Follow("Remote group");
            web.Follow("Software");
            web.Click(web.Field("SoftwareUninstall1$Search"), new Dictionary<string, string> { { web.Field("DropSoftware"), "6500" } });
            web.Click(web.Field("UninstallCommand"), new Dictionary<string, string> { { web.Field("CheckBoxListStations$0"), "6501" } });
            web.Get(Regex.Match(web.Html, "showwindow\\(1,'([^']*)'\\)").Groups[1].Value);
            Assert.Contains("\t127.0.0.65 UninstallSoftware \"C:\\Program Files\\Remote App\\uninst.exe\" /S", AgentLog(() => web.Click("cmdAccept")));
        }

        /// <summary>
        /// An offline station: the action is refused and the pop-ups keep their "connecting" notice.
        /// </summary>
        [Fact]
        public void OfflineStationRefused()
        {
            WebSession web = Open("remote-off", "Shut down");
            web.Click("cmdAccept");
            Assert.Contains("<td>Offline</td><td>&nbsp;</td>", web.Html);
            web = Open("remote-off", "Processes of the station");
            Assert.DoesNotContain("ShowAndClose", web.Html);
            Assert.Contains("<div class=\"content\" style=\"display:none\">", web.Html);
        }

        /// <summary>
        /// Remote control of the station hands over to the viewer's link, with the settings' port and recording folder.
        /// </summary>
        [Fact]
        public void RemoteControlLink()
        {
            WebSession web = Open("remote-ws", "Remote control of the station");
            web.Click("cmdAccept");
            web.Get(Regex.Match(web.Html, "radopen\\('([^']*)'").Groups[1].Value);
            Assert.Contains("window.location.href = 'aamrc://localhost/?Host=" + Environment.MachineName + "&RequestPermission=1&Port=5900&", web.Html);
            Assert.Contains("&Mode=0&PermissionKind=1&Audit=1&Operator=admin&Path=", web.Html);
        }

        /// <summary>
        /// A station name with an ampersand (as NetBIOS names may have) reaches the viewer's link whole, encoded.
        /// </summary>
        [Fact]
        public void RemoteControlLinkEncodesName()
        {
            db.Execute("update system set computername = 'R&D-PC' where pcid = 6502");
            WebSession web = Open("remote-off", "Remote control of the station");
            web.Click("cmdAccept");
            web.Get(Regex.Match(web.Html, "radopen\\('([^']*)'").Groups[1].Value);
            Assert.Contains("?Host=R%26D-PC&RequestPermission=", web.Html);
            Assert.Contains("&VideoName=R%26D-PC_", web.Html);
        }

        /// <summary>
        /// A typed IP address that is empty or malformed is refused; a valid one is handed over.
        /// </summary>
        [Fact]
        public void RemoteControlTypedIpChecked()
        {
            WebSession web = Open("remote-ws", "Remote control of an IP address");
            web.Click("cmdAccept", new Dictionary<string, string> { { "txtIp", "" } });
            Assert.Contains("Type the IP address.", web.Html);
            web.Click("cmdAccept", new Dictionary<string, string> { { "txtIp", "127.0.0" } });
            Assert.Contains("Type a valid IP address.", web.Html);
            web.Click("cmdAccept", new Dictionary<string, string> { { "txtIp", "127.0.0.66" } });
            Assert.Contains("radopen('ConsoleControlRemote.aspx?host=127.0.0.66&remote=1&", web.Html);
        }

        /// <summary>
        /// Signs in and opens the pop-up of the menu item for the station of the group.
        /// </summary>
        private static WebSession Open(string alias, string menuItem)
        {
            WebSession web = ConsoleWeb.SignIn();
            web.OpenFromMenu("Remote group", alias, menuItem);
            return web;
        }

        /// <summary>
        /// What the agent stand-in adds to its log (agent.log in the temp folder, the default of AgentLogFile) while the action runs.
        /// </summary>
        internal static string AgentLog(Action action)
        {
            string log = Path.Combine(Path.GetTempPath(), "agent.log");
            long start = File.Exists(log) ? new FileInfo(log).Length : 0;
            action();
            using (var reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                reader.BaseStream.Seek(start, SeekOrigin.Begin);
                return reader.ReadToEnd();
            }
        }
    }
}
