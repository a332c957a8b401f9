using System;

namespace Renlaza.GALVARA.Common.Entities
{
    /// <summary>
    /// A process running on a station.
    /// </summary>
    [Serializable]
    public class InfoProcess
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
    }

    /// <summary>
    /// A session open on a station.
    /// </summary>
    [Serializable]
    public class InfoSession
    {
        public int Id { get; set; }
        public string User { get; set; }
        public string Domain { get; set; }
        public string Sessionname { get; set; }
        public string Clientname { get; set; }
    }

    /// <summary>
    /// A service of a station as its agent reports it.
    /// </summary>
    [Serializable]
    public class InfoService
    {
        public string Servicename { get; set; }
        public string Servicedisplay { get; set; }

        /// <summary>
        /// 1 stopped, 2 start pending, 3 stop pending, 4 running, 5 continue pending, 6 pause pending, 7 paused.
        /// </summary>
        public int Currentstate { get; set; }
        public string Startaccountname { get; set; }

        /// <summary>
        /// 2 automatic, 3 manual, 4 disabled.
        /// </summary>
        public int Starttype { get; set; }
        public string Binarypathname { get; set; }
    }

    /// <summary>
    /// A registry key.
    /// </summary>
    [Serializable]
    public class InfoRegistryKey
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// A registry value.
    /// </summary>
    [Serializable]
    public class InfoRegistryValue
    {
        public string Key { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
        public string Display { get; set; }
    }

    /// <summary>
    /// A network connection of a station.
    /// </summary>
    [Serializable]
    public class InfoConnection
    {
        /// <summary>
        /// 0 TCP, 1 UDP.
        /// </summary>
        public int Type { get; set; }
        public string Localhost { get; set; }
        public string Localaddress { get; set; }
        public int Localport { get; set; }
        public string Localportname { get; set; }
        public string Remotehost { get; set; }
        public string Remoteaddress { get; set; }
        public int Remoteport { get; set; }
        public string Remoteportname { get; set; }
        public string State { get; set; }
        public string Statestring { get; set; }
    }

    /// <summary>
    /// A drive of a station.
    /// </summary>
    [Serializable]
    public class InfoDrive
    {
        public string Drive { get; set; }
        public int Drivetype { get; set; }
    }

    /// <summary>
    /// A folder or file of a station.
    /// </summary>
    [Serializable]
    public class InfoDirectory
    {
        public string Name { get; set; }

        /// <summary>
        /// File attributes; 16 to 19 mark a folder.
        /// </summary>
        public int Attribute { get; set; }
        public string Size { get; set; }
        public string Date { get; set; }
        public int Childs { get; set; }
    }

    /// <summary>
    /// A mail that the remote administration sends.
    /// </summary>
    [Serializable]
    public class InfoSendMail
    {
        public string From { get; set; }
        public string[] To { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string Host { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
