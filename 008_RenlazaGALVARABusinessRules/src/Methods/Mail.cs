using System;
using System.Collections.Generic;
using Renlaza.Common.Entities;
using Renlaza.Common.Interfaces;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Common.Interfaces;
using Renlaza.GALVARA.Common.Objects.Interfaces;
using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// Rules of the Mail module (IMail) over the database.
    /// </summary>
    public class Mail : IMail
    {
        private readonly Database db;

        public Mail(Database db)
        {
            this.db = db;
        }

        #region IMail
        public int AddServer(MailServer item)
        {
            throw new NotImplementedException();
        }

        public bool DeleteServer(int id)
        {
            throw new NotImplementedException();
        }

        public MailServer GetDefaultServer()
        {
            throw new NotImplementedException();
        }

        public MailServer GetServer(int id)
        {
            throw new NotImplementedException();
        }

        public List<MailServer> ListServers()
        {
            throw new NotImplementedException();
        }

        public bool UpdateServer(MailServer item)
        {
            throw new NotImplementedException();
        }

        public List<MailServer> ListServersByApplication(int applicationId)
        {
            throw new NotImplementedException();
        }

        public List<MailServer> ListServersByApplicationProject(int applicationId, int projectId)
        {
            throw new NotImplementedException();
        }

        public bool AddTemplate(MailTemplate item)
        {
            throw new NotImplementedException();
        }

        public bool UpdateTemplate(MailTemplate item)
        {
            throw new NotImplementedException();
        }

        public List<MailTemplate> ListTemplates()
        {
            throw new NotImplementedException();
        }

        public MailTemplate GetTemplate(int id)
        {
            throw new NotImplementedException();
        }

        public bool DeleteTemplate(int id)
        {
            throw new NotImplementedException();
        }

        public bool SendMail(MailInfo item)
        {
            throw new NotImplementedException();
        }

        public List<MailTemplate> ListTemplatesByApplication(int applicationId)
        {
            throw new NotImplementedException();
        }

        public List<MailTemplate> ListTemplatesByApplicationProject(int applicationId, int projectId)
        {
            throw new NotImplementedException();
        }

        public List<MailTemplate> ListTemplatesByApplicationProjectType(int applicationId, int projectId, int type)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
