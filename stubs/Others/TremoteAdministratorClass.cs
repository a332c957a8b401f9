// Stand-in for the remoteAdministration COM agent (TremoteAdministratorClass) that runs on each
// workstation. This machine plays the workstation: processes, connections, drives, folders, files and
// the registry (Mono's store) are its real ones; services, sessions and requests (messages, chat,
// inventory, power, printers, shares, uninstall, survey) live in an in-memory table, and each recorded
// request is also a line "<client> <request>" of the log file named by appSettings "AgentLogFile"
// (default agent.log in the temp folder). Power actions are recorded, never done. Replies are quoted,
// comma-separated records.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using Microsoft.Win32;

namespace remoteAdministration
{
    /// <summary>
    /// Agent of one station, reached through ConnectSocket; online only when the station is this machine.
    /// </summary>
    public class TremoteAdministratorClass
    {
        #region Codes
        private const int Failed = 0;
        private const int Done = 1;
        private const int ProcessKilled = 100001;
        private const int ServiceStarted = 100010;
        private const int ServiceStopped = 100011;
        private const int ServicePaused = 100012;
        private const int ServiceContinued = 100013;
        private const int SessionClosed = 100014;
        private const int FileTransferred = 100015;
        private const int DirectoryCreated = 100016;
        private const int Refresh = 100099;
        #endregion

        #region Station table
        private static readonly object sync = new object();
        /// <summary>Name, display name, state (1 stopped, 4 running, 7 paused), account, start type, binary.</summary>
        private static readonly List<string[]> services = new List<string[]>
        {
            new string[] { "cron", "Regular background program processing", "4", "LocalSystem", "2", "/usr/sbin/cron -f" },
            new string[] { "ssh", "OpenBSD Secure Shell server", "4", "LocalSystem", "2", "/usr/sbin/sshd -D" },
            new string[] { "cups", "CUPS Scheduler", "1", "LocalSystem", "3", "/usr/sbin/cupsd -l" },
            new string[] { "smartd", "Self-Monitoring, Analysis and Reporting Technology", "1", "LocalSystem", "3", "/usr/sbin/smartd -n" }
        };
        /// <summary>Id, user, domain, session name, client name.</summary>
        private static readonly List<string[]> sessions = new List<string[]>
        {
            new string[] { "1", Field(Environment.UserName), Field(Environment.MachineName), "Console", Field(Environment.MachineName) },
            new string[] { "2", Field(Environment.UserName), Field(Environment.MachineName), "RDP-Tcp#0", "localhost" }
        };
        private static readonly List<string> recorded = new List<string>();
        private static Dictionary<string, string> portNames;

        /// <summary>
        /// Requests the agent took (messages, inventory, power actions...), oldest first.
        /// </summary>
        public static string[] Recorded
        {
            get { lock (sync) return recorded.ToArray(); }
        }
        #endregion

        private bool online;
        private string client;

        #region Connection
        public void ConnectSocket(string host, int port, int secondPort, int timeout)
        {
            IPAddress address;
            client = host;
            online = IPAddress.TryParse(host, out address) ? IPAddress.IsLoopback(address)
                : string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase)
                  || string.Equals(host, Dns.GetHostName(), StringComparison.OrdinalIgnoreCase)
                  || string.Equals(host, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
        }

        public void DisconnectSocket()
        {
            online = false;
        }

        public int AgentIsOnline()
        {
            return online ? 1 : 0;
        }

        public int ComunicatorIsOnline()
        {
            return AgentIsOnline();
        }
        #endregion

        #region Processes and sessions
        public string ProcessList()
        {
            return Reply(ProcessRecords);
        }

        /// <summary>
        /// Kills every process of that name (not this one): 100001, or 100099 when none runs.
        /// </summary>
        public int KillProcess(string name)
        {
            return Act(delegate
            {
                int result = Refresh;
                foreach (string[] process in ProcessRecords())
                {
                    int id = int.Parse(process[0]);
                    if (process[1] == name && id != Process.GetCurrentProcess().Id)
                    {
                        Process.GetProcessById(id).Kill();
                        result = ProcessKilled;
                    }
                }
                return result;
            });
        }

        public string SessionsList()
        {
            return Reply(delegate { lock (sync) return sessions.ToArray(); });
        }

        public int CloseSession(string id)
        {
            return Act(delegate
            {
                lock (sync)
                    return sessions.RemoveAll(s => s[0] == id) > 0 ? SessionClosed : Refresh;
            });
        }
        #endregion

        #region Services
        public string ServicesList()
        {
            return Reply(delegate { lock (sync) return services.ConvertAll(s => (string[])s.Clone()); });
        }

        public int StartService(string name)
        {
            return ChangeService(name, "1", "4", ServiceStarted);
        }

        public int StopService(string name)
        {
            return ChangeService(name, "47", "1", ServiceStopped);
        }

        public int PauseService(string name)
        {
            return ChangeService(name, "4", "7", ServicePaused);
        }

        public int ContinueService(string name)
        {
            return ChangeService(name, "7", "4", ServiceContinued);
        }

        /// <summary>
        /// Stops each service of a comma-separated list: 1 when all stopped.
        /// </summary>
        public int StopServicesAsset(string names)
        {
            return ChangeServices(names, "47", "1", ServiceStopped);
        }

        public int StartServicesAsset(string names)
        {
            return ChangeServices(names, "1", "4", ServiceStarted);
        }

        /// <summary>
        /// Moves a service whose state is one of the digits in from to the state to: code, or 100099.
        /// </summary>
        private int ChangeService(string name, string from, string to, int code)
        {
            return Act(delegate
            {
                lock (sync)
                {
                    string[] service = services.Find(s => string.Equals(s[0], name, StringComparison.OrdinalIgnoreCase));
                    if (service == null || from.IndexOf(service[2], StringComparison.Ordinal) < 0)
                        return Refresh;
                    service[2] = to;
                    return code;
                }
            });
        }

        private int ChangeServices(string names, string from, string to, int code)
        {
            int result = Done;
            foreach (string name in names.Split(','))
            {
                if (ChangeService(name.Trim(), from, to, code) != code)
                    result = Failed;
            }
            return result;
        }
        #endregion

        #region Registry
        /// <summary>
        /// Reply "subkeys","values (the default one when it is set) as name,type,value triples"; a key with no values
        /// gives an empty second record.
        /// </summary>
        public string RegistryList(string hkey, string path)
        {
            return Reply(delegate
            {
                using (RegistryKey key = OpenKey(hkey, path, false))
                {
                    List<string> values = new List<string>();
                    foreach (string name in key.GetValueNames())
                    {
                        values.AddRange(new string[] { Field(name), TypeName(key.GetValueKind(name)), Field(ValueText(key.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames))) });
                    }
                    return new string[][] { Array.ConvertAll(key.GetSubKeyNames(), Field), values.ToArray() };
                }
            });
        }

        public string RegistryValuesList(string hkey, string path)
        {
            return RegistryList(hkey, path);
        }

        public int CreateRegistryKey(string hkey, string path)
        {
            return Act(delegate { Hive(hkey).CreateSubKey(path).Close(); return Done; });
        }

        public int DeleteRegistryKey(string hkey, string path)
        {
            return Act(delegate { Hive(hkey).DeleteSubKeyTree(path); return Done; });
        }

        /// <summary>
        /// Copies the key with its values and subkeys to the new path, then deletes the old one.
        /// </summary>
        public int RenameRegistryKey(string hkey, string oldPath, string newPath)
        {
            return Act(delegate
            {
                RegistryKey hive = Hive(hkey);
                using (RegistryKey existing = hive.OpenSubKey(newPath))
                {
                    if (existing != null)
                        return Failed;
                }
                using (RegistryKey source = OpenKey(hkey, oldPath, false))
                using (RegistryKey target = hive.CreateSubKey(newPath))
                    CopyKey(source, target);
                hive.DeleteSubKeyTree(oldPath);
                return Done;
            });
        }

        /// <summary>
        /// htype is the value kind (1 string, 2 expandable, 3 binary in hex, 4 dword, 7 multi-string split on ';', 11 qword).
        /// </summary>
        public int CreateOrModifyRegistryValue(int htype, string hkey, string path, string name, string value)
        {
            return Act(delegate
            {
                RegistryValueKind kind = (RegistryValueKind)htype;
                object data;
                switch (kind)
                {
                    case RegistryValueKind.String:
                    case RegistryValueKind.ExpandString: data = value; break;
                    case RegistryValueKind.Binary: data = Array.ConvertAll(value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries), b => Convert.ToByte(b, 16)); break;
                    case RegistryValueKind.DWord: data = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case RegistryValueKind.MultiString: data = value.Split(';'); break;
                    case RegistryValueKind.QWord: data = long.Parse(value, CultureInfo.InvariantCulture); break;
                    default: return Failed;
                }
                using (RegistryKey key = OpenKey(hkey, path, true))
                    key.SetValue(name, data, kind);
                return Done;
            });
        }

        public int DeleteRegistryValue(string hkey, string path, string name)
        {
            return Act(delegate
            {
                using (RegistryKey key = OpenKey(hkey, path, true))
                    key.DeleteValue(name);
                return Done;
            });
        }

        public int RenameRegistryValue(string hkey, string path, string name, string newname)
        {
            return Act(delegate
            {
                using (RegistryKey key = OpenKey(hkey, path, true))
                {
                    if (Array.IndexOf(key.GetValueNames(), newname) >= 0)
                        return Failed;
                    key.SetValue(newname, key.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames), key.GetValueKind(name));
                    key.DeleteValue(name);
                }
                return Done;
            });
        }

        private static RegistryKey Hive(string hkey)
        {
            switch (hkey.ToUpperInvariant())
            {
                case "HKEY_CLASSES_ROOT": return Registry.ClassesRoot;
                case "HKEY_CURRENT_USER": return Registry.CurrentUser;
                case "HKEY_LOCAL_MACHINE": return Registry.LocalMachine;
                case "HKEY_USERS": return Registry.Users;
                case "HKEY_CURRENT_CONFIG": return Registry.CurrentConfig;
            }
            throw new ArgumentException("Unknown hive " + hkey);
        }

        private static RegistryKey OpenKey(string hkey, string path, bool writable)
        {
            RegistryKey key = Hive(hkey).OpenSubKey(path, writable);
            if (key == null)
                throw new IOException("No key " + hkey + "\\" + path);
            return key;
        }

        private static void CopyKey(RegistryKey source, RegistryKey target)
        {
            foreach (string name in source.GetValueNames())
                target.SetValue(name, source.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames), source.GetValueKind(name));
            foreach (string name in source.GetSubKeyNames())
            {
                using (RegistryKey from = source.OpenSubKey(name))
                using (RegistryKey to = target.CreateSubKey(name))
                    CopyKey(from, to);
            }
        }

        private static string TypeName(RegistryValueKind kind)
        {
            switch (kind)
            {
                case RegistryValueKind.String: return "REG_SZ";
                case RegistryValueKind.ExpandString: return "REG_EXPAND_SZ";
                case RegistryValueKind.Binary: return "REG_BINARY";
                case RegistryValueKind.DWord: return "REG_DWORD";
                case RegistryValueKind.MultiString: return "REG_MULTI_SZ";
                case RegistryValueKind.QWord: return "REG_QWORD";
            }
            return "REG_NONE";
        }

        private static string ValueText(object value)
        {
            if (value is byte[])
                return BitConverter.ToString((byte[])value).Replace('-', ' ');
            if (value is string[])
                return string.Join(";", (string[])value);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
        #endregion

        #region Connections
        /// <summary>
        /// TCP records: 0,host,address,port,port name,remote host,remote address,remote port,remote port name,state,state name; UDP: 1 and the first five.
        /// </summary>
        public string ConnectionsList()
        {
            return Reply(ConnectionRecords);
        }

        private static IEnumerable<string[]> ConnectionRecords()
        {
            // Linux tcp state (index) as a MIB_TCP_STATE number, and the names of those numbers.
            int[] states = { 0, 5, 3, 4, 6, 7, 11, 1, 8, 10, 2, 9 };
            string[] stateNames = { "", "CLOSED", "LISTEN", "SYN_SENT", "SYN_RCVD", "ESTABLISHED", "FIN_WAIT1", "FIN_WAIT2", "CLOSE_WAIT", "CLOSING", "LAST_ACK", "TIME_WAIT" };
            string host = Field(Environment.MachineName);
            foreach (string table in new string[] { "tcp", "tcp6", "udp", "udp6" })
            {
                string file = "/proc/net/" + table;
                if (!File.Exists(file))
                    continue;
                bool tcp = table.StartsWith("tcp", StringComparison.Ordinal);
                string[] lines = File.ReadAllLines(file);
                for (int i = 1; i < lines.Length; i++)
                {
                    string[] columns = lines[i].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    string[] local = columns[1].Split(':');
                    string[] remote = columns[2].Split(':');
                    string localPort = Convert.ToInt32(local[1], 16).ToString();
                    if (!tcp)
                    {
                        yield return new string[] { "1", host, ProcAddress(local[0]), localPort, PortName(localPort, "udp") };
                        continue;
                    }
                    string remotePort = Convert.ToInt32(remote[1], 16).ToString();
                    int state = states[Convert.ToInt32(columns[3], 16)];
                    yield return new string[] { "0", host, ProcAddress(local[0]), localPort, PortName(localPort, "tcp"),
                        ProcAddress(remote[0]), ProcAddress(remote[0]), remotePort, PortName(remotePort, "tcp"), state.ToString(), stateNames[state] };
                }
            }
        }

        /// <summary>
        /// An address of /proc/net: hex, in 32-bit words of host byte order.
        /// </summary>
        private static string ProcAddress(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            for (int word = 0; BitConverter.IsLittleEndian && word < bytes.Length; word += 4)
                Array.Reverse(bytes, word, 4);
            return new IPAddress(bytes).ToString();
        }

        /// <summary>
        /// The service name of a port in /etc/services, or the port number.
        /// </summary>
        private static string PortName(string port, string protocol)
        {
            lock (sync)
            {
                if (portNames == null)
                {
                    portNames = new Dictionary<string, string>();
                    if (File.Exists("/etc/services"))
                    {
                        foreach (string line in File.ReadAllLines("/etc/services"))
                        {
                            string[] fields = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                            if (fields.Length >= 2 && !fields[0].StartsWith("#", StringComparison.Ordinal) && !portNames.ContainsKey(fields[1]))
                                portNames.Add(fields[1], fields[0]);
                        }
                    }
                }
                string name;
                return portNames.TryGetValue(port + "/" + protocol, out name) ? name : port;
            }
        }
        #endregion

        #region Drives, folders and files
        public string DriveList()
        {
            return Reply(delegate
            {
                return Array.ConvertAll(DriveInfo.GetDrives(), d => new string[] { Field(d.Name), ((int)d.DriveType).ToString() });
            });
        }

        /// <summary>
        /// The folders in a folder: name,attributes,0,date,subfolder count.
        /// </summary>
        public string DirectoryListExpand(string path)
        {
            return Reply(delegate { return Array.ConvertAll(new DirectoryInfo(path).GetDirectories(), Entry); });
        }

        /// <summary>
        /// Folders and files in a folder: name,attributes,size in KB (digits grouped by commas),date,subfolder count.
        /// </summary>
        public string DirectoryListChange(string path)
        {
            return Reply(delegate { return Array.ConvertAll(new DirectoryInfo(path).GetFileSystemInfos(), Entry); });
        }

        public int CreateDirectory(string path)
        {
            return Act(delegate { Directory.CreateDirectory(path); return DirectoryCreated; });
        }

        public int DeleteFile(string file)
        {
            return Act(delegate
            {
                if (!File.Exists(file))
                    return Failed;
                File.Delete(file);
                return Done;
            });
        }

        /// <summary>
        /// Copies the file (a path, or a name in sourcePath) into the target folder, or to the target file.
        /// </summary>
        public int Transferfile(string sourcePath, string sourceFile, string target)
        {
            return Act(delegate
            {
                string source = Path.Combine(sourcePath, sourceFile);
                File.Copy(source, Directory.Exists(target) ? Path.Combine(target, Path.GetFileName(source)) : target, true);
                return FileTransferred;
            });
        }

        public int GetFile(string file)
        {
            return Act(delegate { return File.Exists(file) ? Record("GetFile", file) : Failed; });
        }

        public int DeleteFilesByExtension(string extension)
        {
            return Record("DeleteFilesByExtension", extension);
        }

        /// <summary>
        /// One entry; its date has 18 characters, the length that Renlaza.GALVARA.Business.Remote cuts the change list's dates to.
        /// </summary>
        private static string[] Entry(FileSystemInfo entry)
        {
            DirectoryInfo directory = entry as DirectoryInfo;
            long kb = directory == null ? (((FileInfo)entry).Length + 1023) / 1024 : 0;
            int subfolders = 0;
            try
            {
                subfolders = directory == null ? 0 : directory.GetDirectories().Length;
            }
            catch (UnauthorizedAccessException)
            {
            }
            return new string[] { Field(entry.Name), ((int)entry.Attributes).ToString(), kb.ToString("N0", CultureInfo.InvariantCulture),
                entry.LastWriteTime.ToString("dd-MMM-yy HH:mm:ss", CultureInfo.InvariantCulture), subfolders.ToString() };
        }
        #endregion

        #region Requests
        public int InventoryWithOutFileScan() { return Record("InventoryWithOutFileScan", ""); }
        public int InventoryWithFileScan() { return Record("InventoryWithFileScan", ""); }
        public int FirstInventory() { return Record("FirstInventory", ""); }
        public int GetSurvey(string url) { return Record("GetSurvey", url); }
        public int SurveyCompleted() { return Record("SurveyCompleted", ""); }
        public int SynchronizeSystemClock() { return Record("SynchronizeSystemClock", ""); }
        public int ExecuteCommand(string command) { return Record("ExecuteCommand", command); }
        public int LoadRemVision() { return Record("LoadRemVision", ""); }
        public int SendTextMessage(string message) { return Record("SendTextMessage", message); }
        public int StartChat(string message) { return Record("StartChat", message); }
        public int RemovePrinter(string printer) { return Record("RemovePrinter", printer); }
        public int RemoveSharedResources(string resource) { return Record("RemoveSharedResources", resource); }
        public int UninstallSoftware(string software) { return Record("UninstallSoftware", software); }
        public int RestartWorkstation() { return Record("RestartWorkstation", ""); }
        public int ShutdownWorkstation() { return Record("ShutdownWorkstation", ""); }

        private int Record(string request, string argument)
        {
            return Act(delegate
            {
                lock (sync)
                    recorded.Add(request + " " + argument);
                Stubs.LogFile.Append("AgentLogFile", "agent.log", client + " " + request + " " + argument);
                return Done;
            });
        }
        #endregion

        #region Helpers
        private static List<string[]> ProcessRecords()
        {
            List<int> ids = new List<int>();
            foreach (string directory in Directory.GetDirectories("/proc"))
            {
                int id;
                if (int.TryParse(Path.GetFileName(directory), out id))
                    ids.Add(id);
            }
            ids.Sort();
            List<string[]> records = new List<string[]>();
            foreach (int id in ids)
            {
                try
                {
                    records.Add(new string[] { id.ToString(), Field(File.ReadAllText("/proc/" + id + "/comm").Trim()),
                        Field(File.ReadAllText("/proc/" + id + "/cmdline").Split('\0')[0]) });
                }
                catch (IOException)
                {
                    // The process ended meanwhile.
                }
            }
            return records;
        }

        /// <summary>
        /// Each record quoted, records joined by commas; null (as for an unreachable agent) when offline or on error.
        /// </summary>
        private string Reply(Func<IEnumerable<string[]>> records)
        {
            if (!online)
                return null;
            try
            {
                List<string> quoted = new List<string>();
                foreach (string[] record in records())
                    quoted.Add("\"" + string.Join(",", record) + "\"");
                return string.Join(",", quoted.ToArray());
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Runs an action of the agent: its code, or 0 when offline or on error.
        /// </summary>
        private int Act(Func<int> action)
        {
            if (!online)
                return Failed;
            try
            {
                return action();
            }
            catch (Exception)
            {
                return Failed;
            }
        }

        /// <summary>
        /// A field without the quotes and commas that delimit records and fields.
        /// </summary>
        private static string Field(string text)
        {
            return text.Replace('"', '\'').Replace(',', ' ');
        }
        #endregion
    }
}
