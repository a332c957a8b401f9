using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using Renlaza.Common.Entities;
using Renlaza.Common.Interfaces;
using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// Rules of the Mail module (IMail) over the database.
    /// </summary>
    public class Mail : Module, IMail
    {
        private const string ServerSelect = "select id, host, port, username as \"User\", password, protocol from mail_server";

        private const string TemplateSelect = "select id, serverid, sender, sendername from mail_template";

        public Mail(Database db) : base(db)
        {
        }

        #region IMail
        public int AddServer(MailServer item)
        {
            return (int)db.Scalar("insert into mail_server (host, port, username, password, protocol) values (@p0, @p1, @p2, @p3, @p4) returning id",
                item.Host, item.Port, item.User, item.Password, item.Protocol);
        }

        public bool DeleteServer(int id)
        {
            return db.Execute("delete from mail_server where id = @p0", id) > 0;
        }

        /// <summary>
        /// The first server.
        /// </summary>
        public MailServer GetDefaultServer()
        {
            return db.Get<MailServer>(ServerSelect + " order by id limit 1");
        }

        public MailServer GetServer(int id)
        {
            return db.Get<MailServer>(ServerSelect + " where id = @p0", id);
        }

        public List<MailServer> ListServers()
        {
            return db.List<MailServer>(ServerSelect + " order by id");
        }

        public bool UpdateServer(MailServer item)
        {
            return db.Execute("update mail_server set host = @p1, port = @p2, username = @p3, password = @p4, protocol = @p5 where id = @p0",
                item.Id, item.Host, item.Port, item.User, item.Password, item.Protocol) > 0;
        }

        /// <summary>
        /// The servers that the application's templates use.
        /// </summary>
        public List<MailServer> ListServersByApplication(int applicationId)
        {
            return db.List<MailServer>(ServerSelect + " where id in (select serverid from mail_template where applicationid = @p0) order by id", applicationId);
        }

        public List<MailServer> ListServersByApplicationProject(int applicationId, int projectId)
        {
            return db.List<MailServer>(ServerSelect + " where id in (select serverid from mail_template where applicationid = @p0 and projectid = @p1) order by id",
                applicationId, projectId);
        }

        /// <summary>
        /// Adds a template of the system (eMailTemplate.Sistema, project 0, type 0).
        /// </summary>
        public bool AddTemplate(MailTemplate item)
        {
            return db.Execute("insert into mail_template (serverid, sender, sendername) values (@p0, @p1, @p2)",
                item.ServerId, item.Sender, item.SenderName) > 0;
        }

        public bool UpdateTemplate(MailTemplate item)
        {
            return db.Execute("update mail_template set serverid = @p1, sender = @p2, sendername = @p3 where id = @p0",
                item.Id, item.ServerId, item.Sender, item.SenderName) > 0;
        }

        public List<MailTemplate> ListTemplates()
        {
            return db.List<MailTemplate>(TemplateSelect + " order by id");
        }

        public MailTemplate GetTemplate(int id)
        {
            return db.Get<MailTemplate>(TemplateSelect + " where id = @p0", id);
        }

        public bool DeleteTemplate(int id)
        {
            return db.Execute("delete from mail_template where id = @p0", id) > 0;
        }

        /// <summary>
        /// Sends the mail through its server (SSL when the protocol says so; Format 1 is HTML).
        /// False when the server refuses it or cannot be reached, or an address is malformed or empty.
        /// </summary>
        public bool SendMail(MailInfo item)
        {
            try
            {
                using (var message = new MailMessage())
                using (var client = item.Port > 0 ? new SmtpClient(item.Server, item.Port) : new SmtpClient(item.Server))
                {
                    message.From = new MailAddress(item.Sender, item.SenderName);
                    message.To.Add(item.Receiver);
                    message.Subject = item.Subject;
                    message.Body = item.Body;
                    message.IsBodyHtml = item.Format == 1;
                    client.EnableSsl = string.Equals(item.Protocol, "SSL", StringComparison.OrdinalIgnoreCase);
                    if (!string.IsNullOrEmpty(item.UserAccount))
                    {
                        client.Credentials = new NetworkCredential(item.UserAccount, item.UserPassword);
                    }
                    client.Send(message);
                }
                return true;
            }
            catch (Exception e) when (e is SmtpException || e is FormatException || e is ArgumentException)
            {
                return false;
            }
        }

        public List<MailTemplate> ListTemplatesByApplication(int applicationId)
        {
            return db.List<MailTemplate>(TemplateSelect + " where applicationid = @p0 order by id", applicationId);
        }

        public List<MailTemplate> ListTemplatesByApplicationProject(int applicationId, int projectId)
        {
            return db.List<MailTemplate>(TemplateSelect + " where applicationid = @p0 and projectid = @p1 order by id", applicationId, projectId);
        }

        public List<MailTemplate> ListTemplatesByApplicationProjectType(int applicationId, int projectId, int type)
        {
            return db.List<MailTemplate>(TemplateSelect + " where applicationid = @p0 and projectid = @p1 and type = @p2 order by id",
                applicationId, projectId, type);
        }
        #endregion

        /// <summary>
        /// Sends a mail as the system's template (eMailTemplate.Sistema, project 0) says, as the
        /// console's SendMail page does.
        /// </summary>
        internal bool SendSystemMail(string receiver, string subject, string body)
        {
            List<MailTemplate> templates = ListTemplatesByApplicationProject((int)eMailTemplate.Sistema, 0);
            MailServer server = templates.Count > 0 ? GetServer(templates[0].ServerId) : null;
            return server != null && SendMail(new MailInfo
            {
                Server = server.Host, Port = server.Port, UserAccount = server.User, UserPassword = server.Password,
                Protocol = server.Protocol, Sender = templates[0].Sender, SenderName = templates[0].SenderName,
                Receiver = receiver, Subject = subject, Body = body
            });
        }
    }
}
