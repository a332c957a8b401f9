using System.Collections.Generic;
using Renlaza.Common.Entities;

namespace Renlaza.Common.Interfaces
{
    /// <summary>
    /// Mail servers, templates and sending.
    /// </summary>
    public interface IMail
    {
        int AddServer(MailServer item);

        bool DeleteServer(int id);

        MailServer GetDefaultServer();

        MailServer GetServer(int id);

        List<MailServer> ListServers();

        bool UpdateServer(MailServer item);

        List<MailServer> ListServersByApplication(int applicationId);

        List<MailServer> ListServersByApplicationProject(int applicationId, int projectId);

        bool AddTemplate(MailTemplate item);

        bool UpdateTemplate(MailTemplate item);

        List<MailTemplate> ListTemplates();

        MailTemplate GetTemplate(int id);

        bool DeleteTemplate(int id);

        bool SendMail(MailInfo item);

        List<MailTemplate> ListTemplatesByApplication(int applicationId);

        List<MailTemplate> ListTemplatesByApplicationProject(int applicationId, int projectId);

        List<MailTemplate> ListTemplatesByApplicationProjectType(int applicationId, int projectId, int type);
    }
}
