using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ConstantsMessages;
using Renlaza.GALVARA.Business.Facade;
using remoteAdministration;
using Xunit;

namespace Tests.Remote
{
    /// <summary>
    /// Renlaza.GALVARA.Business.Remote's calls and parsing through the facade's Administrator, against the agent stand-in that plays
    /// this machine for a loopback client.
    /// </summary>
    public class AdministratorTests
    {
        private readonly Administrator station = new Administrator("127.0.0.5", 7025);
        private readonly string unique = "t" + Guid.NewGuid().ToString("N").Substring(0, 10);

        /// <summary>
        /// A process that the test starts is listed and killed; killing it again asks for a refresh.
        /// </summary>
        [Fact]
        public void ProcessIsListedAndKilled()
        {
            string program = Path.Combine(Path.GetTempPath(), unique);
            File.Copy("/bin/sleep", program);
            try
            {
                Process process = Process.Start(new ProcessStartInfo(program, "60") { UseShellExecute = false });
                // until the child has exec'd the program, /proc names it as its parent
                Assert.True(SpinWait.SpinUntil(() => station.ProcessList().Any(p => p.Id == process.Id && p.Name == unique && p.Path == program), 5000));
                Assert.Equal(100001, station.KillProcess(unique));
                Assert.True(process.WaitForExit(5000));
                Assert.Equal((int)eConnectionError.SucessfulRefreshService, station.KillProcess(unique));
            }
            finally
            {
                File.Delete(program);
            }
        }

        /// <summary>
        /// A session is closed and leaves the list.
        /// </summary>
        [Fact]
        public void SessionIsClosed()
        {
            var session = station.SessionsList().Last();
            Assert.Equal(100014, station.CloseSession(session.Id.ToString()));
            Assert.DoesNotContain(station.SessionsList(), s => s.Id == session.Id);
            Assert.Equal((int)eConnectionError.SucessfulRefreshService, station.CloseSession(session.Id.ToString()));
        }

        /// <summary>
        /// A service is stopped, started, paused and continued; stopping a stopped one asks for a refresh. One whose display
        /// name holds a comma is listed whole.
        /// </summary>
        [Fact]
        public void ServiceChangesState()
        {
            Assert.Equal((int)eConnectionError.SucessfulStopService, station.StopService("cron"));
            Assert.Equal(1, station.ServicesList().Single(s => s.Servicename == "cron").Currentstate);
            Assert.Equal((int)eConnectionError.SucessfulRefreshService, station.StopService("cron"));
            Assert.Equal((int)eConnectionError.SucessfulStartService, station.StartService("cron"));
            Assert.Equal((int)eConnectionError.SucessfulPauseService, station.PauseService("cron"));
            Assert.Equal(100013, station.ContinueService("cron"));
            Assert.Equal(4, station.ServicesList().Single(s => s.Servicename == "cron").Currentstate);
            var smartd = station.ServicesList().Single(s => s.Servicename == "smartd");
            Assert.Equal(new object[] { "Self-Monitoring, Analysis and Reporting Technology", 1, "LocalSystem", 3, "/usr/sbin/smartd -n" },
                new object[] { smartd.Servicedisplay, smartd.Currentstate, smartd.Startaccountname, smartd.Starttype, smartd.Binarypathname });
        }

        /// <summary>
        /// A registry key and its value are created, listed, renamed and deleted.
        /// </summary>
        [Fact]
        public void RegistryKeysAndValuesAreEdited()
        {
            string root = @"HKEY_CURRENT_USER\Software\" + unique;
            Assert.Equal(1, station.CreateRegistryKey(root + @"\one"));
            Assert.Equal(1, station.CreateOrModifyRegistryValue(1, root + @"\one", "Path", "/tmp"));
            Assert.Equal(1, station.RenameRegistryValue(root + @"\one", "Path", "Folder"));
            Assert.Equal(1, station.RenameRegistryKey(root, "one", "two"));
            Assert.Equal(new[] { "two" }, station.RegistryKeyList(root).Select(k => k.Name));
            var value = station.RegistryValuesList(root + @"\two").Single(v => v.Name == "Folder");
            Assert.Equal(new[] { "REG_SZ", "/tmp" }, new[] { value.Type, value.Value });
            Assert.Equal(1, station.DeleteRegistryValue(root + @"\two", "Folder"));
            Assert.DoesNotContain(station.RegistryValuesList(root + @"\two"), v => v.Name == "Folder");
            Assert.Equal(1, station.DeleteRegistryKey(root));
            Assert.DoesNotContain(station.RegistryKeyList(@"HKEY_CURRENT_USER\Software"), k => k.Name == unique);
        }

        /// <summary>
        /// A key with subkeys and no values, and one with neither, list no values.
        /// </summary>
        [Fact]
        public void KeyWithoutValuesListsNone()
        {
            string root = @"HKEY_CURRENT_USER\Software\" + unique;
            foreach (string name in new[] { "a", "b", "c" })
                Assert.Equal(1, station.CreateRegistryKey(root + @"\" + name));
            Assert.Empty(station.RegistryValuesList(root));
            Assert.Empty(station.RegistryValuesList(root + @"\a"));
            Assert.Equal(1, station.DeleteRegistryKey(root));
        }

        /// <summary>
        /// A listener of the test's own shows as listening.
        /// </summary>
        [Fact]
        public void ListenerIsAmongTheConnections()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                Assert.Contains(station.ConnectionsList(), c => c.Type == 0 && c.Localaddress == "127.0.0.1" && c.Localport == port && c.Statestring == "LISTEN");
            }
            finally
            {
                listener.Stop();
            }
        }

        /// <summary>
        /// Drives, a folder created and listed (with a link to it, a folder of another attribute), a file transferred
        /// into it and deleted.
        /// </summary>
        [Fact]
        public void FoldersAndFilesAreHandled()
        {
            string folder = Path.Combine(Path.GetTempPath(), unique);
            Directory.CreateDirectory(folder);
            try
            {
                Assert.Contains(station.DriveList(), d => d.Drive == "/");
                Assert.Equal(2, station.CreateDir(Path.Combine(folder, "docs")));
                Assert.Equal("docs", station.DirectoryListExpand(folder).Single().Name);
                Process.Start("ln", "-s docs " + Path.Combine(folder, "link")).WaitForExit();
                Assert.Equal(new[] { "docs", "link" }, station.DirectoryListExpand(folder).Select(d => d.Name).OrderBy(n => n));
                File.WriteAllText(Path.Combine(folder, "a.txt"), "text");
                Assert.Equal(2, station.TransferFile(folder, "a.txt", Path.Combine(folder, "docs")));
                var file = station.DirectoryListChange(Path.Combine(folder, "docs")).Single();
                Assert.Equal(new[] { "a.txt", "1 KB", File.GetLastWriteTime(Path.Combine(folder, "docs", "a.txt")).ToString("dd-MMM-yy HH:mm:ss") },
                    new[] { file.Name, file.Size, file.Date });
                Assert.Equal(1, station.DeleteFile(Path.Combine(folder, "docs", "a.txt")));
                Assert.Equal(0, station.DeleteFile(Path.Combine(folder, "docs", "a.txt")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Power actions and a message are recorded, not done.
        /// </summary>
        [Fact]
        public void PowerAndMessagesAreRecorded()
        {
            Assert.Equal(new[] { 1, 1, 1 }, new[] { station.ShutdownWorkstation(), station.RestartWorkstation(), station.SendTextMessage(unique) });
            Assert.Subset(TremoteAdministratorClass.Recorded.ToHashSet(), new[] { "ShutdownWorkstation ", "RestartWorkstation ", "SendTextMessage " + unique }.ToHashSet());
        }

        /// <summary>
        /// A station that is not this machine is offline: nothing is listed or done.
        /// </summary>
        [Fact]
        public void OfflineStationIsRefused()
        {
            Administrator offline = new Administrator("offline-station.invalid", 7025);
            Assert.Equal(new[] { 1, 0 }, new[] { station.AgentIsOnline(), offline.AgentIsOnline() });
            Assert.Empty(offline.ProcessList());
            Assert.Equal(0, offline.SendTextMessage(unique));
            Assert.DoesNotContain("SendTextMessage " + unique, TremoteAdministratorClass.Recorded);
        }
    }
}
