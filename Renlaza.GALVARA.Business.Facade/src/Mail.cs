/*
 * Manages mail server records, mail templates and sending by forwarding each call to an IMail
 * implementation built once by the chosen factory. Servers and templates each have add, update,
 * get, delete and list calls. Both lists can be narrowed by application id and then by project id,
 * and templates also by type. No state besides module is kept, and every result, including false,
 * null and empty lists, is returned unchanged.
 */
using System.Collections.Generic;
using Renlaza.GALVARA.Business.Facade.Factories;
using Renlaza.Common.Entities;
using Renlaza.Common.Interfaces;

namespace Renlaza.GALVARA.Business.Facade
{
    /// <summary>
    /// Clase encargada de traer los Metodos del Framework
    /// </summary>
    public class Mail
    {
        #region Variable
        /// <summary>
        /// Set only in the constructors, so all server, template and send calls go through this one
        /// IMail.
        /// </summary>
        private IMail module;
        # endregion

        #region Constructor
        /// <summary>
        /// Constructor de la clase que traer la fabrica por defecto
        /// </summary>
        public Mail()
        {
            // The default factory builds the IMail once for the lifetime of this instance.
            this.module = ObjectFactory.CreateFactory().CreateMail();
        }

        /// <summary>
        /// Constructor que traer la fabrica pasada como parametro
        /// </summary>
        /// <param name="dataBase">Nombre de la base de datos</param>
        public Mail(string dataBase)
        {
            // dataBase is handed to ObjectFactory.CreateFactory unchecked, and the facade adds no
            // handling of null or unknown names.
            this.module = ObjectFactory.CreateFactory(dataBase).CreateMail();
        }
        #endregion

        /// <summary>
        /// Metodo de capa de proxy adicionar un servidor de correo electronico.
        /// </summary>
        /// <param name="item">Objeto con los datos del servidor de correo electronico</param>
        /// <returns>Retorna el id generado del servidor de correo</returns>
        public int AddServer(MailServer item)
        {
            // The other writes here return bool, but AddServer returns the module's int,
            // documented as the generated server id. A caller that needs to update or delete the
            // new server later should keep that value.
            return module.AddServer(item);
        }

        /// <summary>
        /// Metodo de capa de proxy para eliminar un servidor de correo.
        /// </summary>
        /// <param name="id">Id del registro</param>
        /// <returns>Retorna <c>TRUE</c> si el registro se eliminó, de lo contrario falso</returns>
        public bool DeleteServer(int id)
        {
           // The module's bool is returned unchanged. False and an exception are separate
           // outcomes.
           return module.DeleteServer(id);
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener el servidor de correo por defecto.
        /// </summary>
        /// <returns>Retorna el objeto servidor de correo por defecto</returns>
        public MailServer GetDefaultServer()
        {
            // Takes no id, so the module decides which server is the default, and a null result is
            // passed on as null.
            return module.GetDefaultServer();
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener un servidor de correo por el id.
        /// </summary>
        /// <param name="id">Id del servidor de correo</param>
        /// <returns>Retorna el objeto servidor de correo</returns>
        public MailServer GetServer(int id)
        {
            // id is forwarded unchanged. Whether an unknown id gives null or an exception depends
            // on the module.
            return module.GetServer(id);
        }

        /// <summary>
        /// Metodo de capa de proxy para listar los servidores de correo electrónico
        /// </summary>
        /// <returns>Retorna lista de servidores</returns>
        public List<MailServer> ListServers()
        {
            // Unfiltered server list. The application and project variants below narrow it through
            // separate module calls.
            return module.ListServers();
        }

        /// <summary>
        /// Metodo de capa de proxy para actualizar un servidor de correo electronico.
        /// </summary>
        /// <param name="item">Objeto con los datos del servidor de correo electronico</param>
        /// <returns>Retorna <c>TRUE</c> si el registro se actualizó, de lo contrario falso</returns>
        public bool UpdateServer(MailServer item)
        {
            // The whole MailServer is forwarded, so fields the caller left unset are sent as they
            // stand. Reading the server with GetServer first keeps those fields as loaded.
            return module.UpdateServer(item);
        }

        /// <summary>
        /// Metodo de capa de proxy para listar los servidores de correo por una aplicación.
        /// </summary>
        /// <param name="applicationId">int con tipo de aplicación</param>
        /// <returns>Lista con tipo de aplicación <c>MailServer</c></returns>
        public List<MailServer> ListServersByApplication(int applicationId)
        {
            // applicationId alone narrows the server list, and the project form below adds a
            // second id.
            return module.ListServersByApplication(applicationId);
        }

        /// <summary>
        /// Metodo de capa de proxy para listar los servidores de correo por una aplicación y proyecto.
        /// </summary>
        /// <param name="applicationId">int con tipo de aplicación</param>
        /// <param name="projectId">int con tipo de proyecto</param>
        /// <returns>Lista con tipo de aplicación y proyecto <c>MailServer</c></returns>
        public List<MailServer> ListServersByApplicationProject(int applicationId, int projectId)
        {
            // applicationId and projectId are both int and are forwarded in that order, so
            // swapping them compiles but sends the wrong values.
            return module.ListServersByApplicationProject(applicationId, projectId);
        }

        /// <summary>
        /// Metodo de capa de proxy para adicionar una plantilla de correo electronico.
        /// </summary>
        /// <param name="item">Objeto con los datos de la plantilla de correo electronico</param>
        /// <returns>Retorna verdadero si se ejecutó correctamente</returns>
        public bool AddTemplate(MailTemplate item)
        {
            // AddTemplate returns only a bool, unlike AddServer's int, so no new id comes back
            // through the return value.
            return module.AddTemplate(item);
        }

        /// <summary>
        /// Metodo de capa de proxy para actualizar una plantilla de correo electronico.
        /// </summary>
        /// <param name="item">Objeto con los datos del plantilla de correo electronico</param>
        /// <returns>Retorna <c>TRUE</c> si el registro se actualizó, de lo contrario falso</returns>
        public bool UpdateTemplate(MailTemplate item)
        {
            // As with UpdateServer, the whole MailTemplate object is forwarded as given.
            return module.UpdateTemplate(item);
        }

        /// <summary>
        /// Metodo de capa de proxy para listar las pantillas de correo electrónico
        /// </summary>
        /// <returns>Retorna lista de plantillas</returns>
        public List<MailTemplate> ListTemplates()
        {
            return module.ListTemplates();
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener información de una pantilla por el Id.
        /// </summary>
        /// <param name="id">Id del objeto</param>
        /// <returns>Retorna la plantilla</returns>
        public MailTemplate GetTemplate(int id)
        {
            // id is forwarded unchanged and the module's MailTemplate is returned directly.
            return module.GetTemplate(id);
        }

        /// <summary>
        /// Metodo de capa de proxy para eliminar un plantilla de correo.
        /// </summary>
        /// <param name="id">Id del registro</param>
        /// <returns>Retorna verdadero si el registro se eliminó, de lo contrario falso</returns>
        public bool DeleteTemplate(int id)
        {
            return module.DeleteTemplate(id);
        }

        /// <summary>
        /// Metodo de capa de proxy para enviar un correo electronico.
        /// </summary>
        /// <param name="item">Objeto con los datos del correo electronico a enviar</param>
        /// <returns>Retorna un booleano indicando si el correo fue o no enviado</returns>
        public bool SendMail(MailInfo item)
        {
            // Sending goes through the same IMail as the server and template calls. The bool is
            // returned unchanged, and any exception from the module is not caught.
            return module.SendMail(item);
        }

        /// <summary>
        /// Metodo de capa de proxy para listar los plantillas por una aplicación.
        /// </summary>
        /// <param name="applicationId">int con tipo de aplicación</param>
        /// <returns>Lista con tipo de aplicación <c>MailTEmplate</c></returns>
        public List<MailTemplate> ListTemplatesByApplication(int applicationId)
        {
            return module.ListTemplatesByApplication(applicationId);
        }

        /// <summary>
        /// Metodo de capa de proxy para listar las plantillas por una aplicación y proyecto.
        /// </summary>
        /// <param name="applicationId">int con tipo de aplicación</param>
        /// <param name="projectId">int con tipo de proyecto</param>
        /// <returns>Lista con tipo de aplicación y proyecto <c>MailTemplate</c></returns>
        public List<MailTemplate> ListTemplatesByApplicationProject(int applicationId, int projectId)
        {
            return module.ListTemplatesByApplicationProject(applicationId, projectId);
        }

        /// <summary>
        /// Metodo de capa de proxy para listar las plantillas por una aplicación, proyecto y tipo.
        /// </summary>
        /// <param name="applicationId">int con tipo de aplicación</param>
        /// <param name="projectId">int con tipo de proyecto</param>
        /// <param name="type">int con tipo de correo</param>
        /// <returns>Lista con tipo de aplicación, proyecto y tipo <c>MailTemplate</c></returns>
        public List<MailTemplate> ListTemplatesByApplicationProjectType(int applicationId, int projectId, int type)
        {
            // Three int arguments are forwarded in declared order: application, project, then
            // type. Transposing any two compiles but queries different values.
            return module.ListTemplatesByApplicationProjectType(applicationId, projectId, type);
        }
    }
}
