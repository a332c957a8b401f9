using System;

namespace Renlaza.Common.Entities
{
    /// <summary>
    /// An action (permission) that a profile allows.
    /// </summary>
    [Serializable]
    public class ActionInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// A user profile.
    /// </summary>
    [Serializable]
    public class ProfileInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// An application.
    /// </summary>
    [Serializable]
    public class ApplicationInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// A directory (LDAP) server.
    /// </summary>
    [Serializable]
    public class LdapInfo
    {
        public int Id { get; set; }
        public string Server { get; set; }
        public int Port { get; set; }
        public string Domain { get; set; }
    }

    /// <summary>
    /// A domain that directory sign-in offers.
    /// </summary>
    [Serializable]
    public class DomainAutenticate
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
