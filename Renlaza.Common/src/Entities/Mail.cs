using System;

namespace Renlaza.Common.Entities
{
    /// <summary>
    /// A mail (SMTP) server.
    /// </summary>
    [Serializable]
    public class MailServer
    {
        public int Id { get; set; }
        public string Host { get; set; }
        public int Port { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public string Protocol { get; set; }
    }

    /// <summary>
    /// A mail template: who sends it and through which server.
    /// </summary>
    [Serializable]
    public class MailTemplate
    {
        public int Id { get; set; }
        public int ServerId { get; set; }
        public string Sender { get; set; }
        public string SenderName { get; set; }
    }

    /// <summary>
    /// A mail to send.
    /// </summary>
    [Serializable]
    public class MailInfo
    {
        public string Server { get; set; }
        public int Port { get; set; }
        public string UserAccount { get; set; }
        public string UserPassword { get; set; }
        public string Protocol { get; set; }
        public string Sender { get; set; }
        public string SenderName { get; set; }
        public string Receiver { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string Category { get; set; }

        /// <summary>
        /// 1 for HTML.
        /// </summary>
        public int Format { get; set; }
    }

    /// <summary>
    /// The applications whose mail templates are asked for.
    /// </summary>
    public enum eMailTemplate
    {
        Sistema = 1
    }
}
