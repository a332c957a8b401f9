/*
 * Forwards every user-administration request to one IUser module and returns the module's result
 * unchanged. The module comes from ObjectFactory when the object is built, either from the default
 * factory or from one created for a given database mnemonic. It is kept in a single field that
 * every method shares, so a given User object stays bound to the same database for its whole life.
 * No method adds checks, caching or error handling, so validation, persistence and failures all
 * belong to the module. The methods do not require any call order; only construction must come
 * first.
 */
using System.Collections.Generic;
using CommonEntities = Renlaza.Common.Entities;
using Renlaza.GALVARA.Business.Facade.Factories;
using Renlaza.Common.Interfaces;


namespace Renlaza.GALVARA.Business.Facade
{
    ///<summary>
    ///<Description>Clase que permite realizar operaciones a nivel de modulo de usuarios</Description>
    ///</summary>
    public class User
    {

        /// <summary>
        /// Set once by whichever constructor runs and never reassigned here. Every public method
        /// calls through it, so its behaviour on bad ids, empty lists or missing records is what
        /// callers see.
        /// </summary>
        private IUser module;///< instancia del objeto que invoca la lógica

        ///<summary>
        ///Constructor de la clase
        ///</summary>
        public User()
        {
            // CreateFactory is called with no argument, so this instance works against whatever
            // database the default factory targets.
            module = ObjectFactory.CreateFactory().CreateUser();
        }

        ///<summary>
        ///Constructor del modulo, crea la factoria en una bd en específico
        ///<param name="dataBase">Mnemónico de al base de datos</param>
        ///</summary>
        public User(string dataBase)
        {
            // The mnemonic goes to CreateFactory, so the factory and the IUser it builds target
            // that database. To switch databases, create a new User, because the field is not
            // changed afterwards.
            module = ObjectFactory.CreateFactory(dataBase).CreateUser();
        }


        ///<summary>
        ///Permite listar los registros dependiendo de la condición de busqueda
        ///para el listado predeterminado de busqueda de usuarios
        ///</summary>
        public List<CommonEntities.User> ListSearch(List<CommonEntities.SearchCondition> lstItem)
        {
            // The condition list goes through untouched, so an empty or null list is handled, or
            // rejected, by the module rather than here.
            return module.ListSearch(lstItem);
        }

        /// <summary>
        /// Permite listar los registros dependiendo de la condición de busqueda
        /// para el listado predeterminado de busqueda de usuarios del cliente
        /// </summary>
        /// <param name="lstItem">Lista de condiciones de busqueda</param>
        /// <param name="projectId">Identificador del proyecto (cliente web)</param>
        public List<CommonEntities.User> ListSearchClient(List<CommonEntities.SearchCondition> lstItem, int projectId)
        {
            // The projectId is passed next to the conditions so the module can scope the client
            // search to that project. Nothing here checks that the project exists.
            return module.ListSearchClient(lstItem, projectId);
        }

        ///<summary>
        ///Permite cargar la especialistas por proyecto
        ///</summary>
        ///<param name="projectId">Proyecto</param>
        ///<param name="grpId">Grupo</param>
        ///<returns>Retorna la especialistas por proyectos y grupos</returns>
        public List<CommonEntities.User> ListEspecialistas(int projectId, int grpId)
        {
            // Both ids are forwarded in the same order, projectId then grpId. Swapping them at a
            // call site would give the wrong result without any error.
            return module.ListEspecialistas(projectId, grpId);
        }

        ///<summary>
        ///Campos del mapping
        ///</summary>
        ///<param name="language">Lenguaje del usuario</param>
        ///<returns>Retorna los campos del mapping en Talble Mapping</returns>
        public Renlaza.Common.Entities.TableMapping GetSearchMapping(string language)
        {
            // Returns the same call as SearchMapping, so both give the same mapping for the same
            // language string.
            return module.GetSearchMapping(language);
        }


        ///<summary>
        ///Lista los perfiles de usuario
        ///</summary>
        ///<remarks>Se filtra los perfiles diferentes a elserfil tipo cliente</remarks>
        ///<return>Retorna la lista de los perfiles de usuario</return>
        public List<CommonEntities.User> ListStatus()
        {
            // Takes no arguments. The list returned, including any filtering by profile type,
            // comes entirely from the module.
            return module.ListStatus();
        }


        /// <summary>
        /// Retorna el usuario para por el identificador
        /// </summary>
        /// <param name="id">Identificador del usuario</param>
        /// <returns>Retorna el usuario</returns>
        public CommonEntities.User GetObject(int id)
        {
            // Whatever the module returns when no user has this id, whether null or an exception,
            // reaches the caller unchanged.
            return module.GetObject(id);
        }


        ///<summary>
        ///Cargar usuarios de una ula y sla
        ///</summary>
        ///<param name="ulaId">Identificador de la Ula</param>
        ///<param name="slaId">Identificador del Sla</param>
        ///<returns>Listado de usuarios</returns>
        public List<CommonEntities.User> ListUla(int ulaId, int slaId)
        {
            // Parameter order is ulaId then slaId. AddUserUla and DeleteUserUla instead take ulaId
            // then userId.
            return module.ListUla(ulaId, slaId);
        }


        ///<summary>
        ///Retornar la lista de perfiles de usuarios
        ///</summary>
        ///<returns>List con todos los perfiles</returns>
        public List<CommonEntities.User> ListPerfiles()
        {
            // The module's list of profiles is returned as is, with no sorting or filtering added
            // here.
            return module.ListPerfiles();

        }


        /// <summary>
        /// Recupera los especialistas de un proyecto
        /// </summary>
        /// <param name="projectId">Id del proyecto</param>
        /// <returns>Lista de especialistas</returns>
        public List<CommonEntities.User> ListEspecialistasbyProjectId(int projectId)
        {
            // Takes only the project, unlike ListEspecialistas, which also narrows the result by
            // group.
            return module.ListEspecialistasbyProjectId(projectId);
        }

        /// <summary>
        /// Agrega del registro de base de datos
        /// </summary>
        /// <param name="item">Item a ser Agregados</param>
        /// <returns>Identificador del nuevo registro</returns>
        public int Add(CommonEntities.User item)
        {
            // The int returned is the identifier the module assigns to the new record. Callers
            // need it to link the user afterwards through AddRelationUserCompany, AddUserUla or
            // similar calls.
            return module.Add(item);
        }

        /// <summary>
        /// Actualiza del registro de base de datos
        /// </summary>
        /// <param name="item">Item a ser Actualizado</param>
        ///<remarks>Se utiliza en la consola de administración</remarks>
        public bool Update(CommonEntities.User item)
        {
            // Update and UpdateClient call different module methods. Picking one decides which
            // update path the module runs, and its bool outcome is passed back unchanged.
            return module.Update(item);
        }

        /// <summary>
        /// Actualiza del registro de base de datos
        /// </summary>
        /// <param name="item">Item a ser Actualizado</param>
        ///<remarks>Se utiliza en el cliente web SP</remarks>
        public bool UpdateClient(CommonEntities.User item)
        {
            // Forwards to the module's client-side update rather than Update. The bool result is
            // returned as the module gives it.
            return module.UpdateClient(item);
        }

        /// <summary>
        /// Elimina del registro de base de datos
        /// </summary>
        /// <param name="userId">identificador del usuario a ser Eliminado</param>
        public void DeleteRelationUserCompany(int userId)
        {
            // Only the user id is passed. DeleteUserCompany, by contrast, also takes a companyId.
            module.DeleteRelationUserCompany(userId);
        }

        public void AddRelationUserCompany(int userId, int companyId)
        {
           // This is a separate module call from AddUserCompany, even though both take the same
           // two ids in the same order. Which one a caller uses decides which module path stores
           // the link.
           module.AddRelationUserCompany(userId, companyId);
        }

            /// <summary>
        /// Permite listar los usuarios por proyecto
        /// </summary>
        /// <param name="projectId">Identificador del proyecto</param>
        /// <returns>Lista de usuarios por proyecto</returns>
        public List<CommonEntities.User> ListUserByProject(int projectId)
        {
            // The projectId is forwarded as is, and the module's list of users for that project
            // comes back unchanged.
            return module.ListUserByProject(projectId);
        }

        /// <summary>
        /// Permite Agregar un usuario al proyecto
        /// </summary>
        /// <param name="item">Item Usuario</param>
        public int AddUserProject(CommonEntities.User item)
        {
            // The second argument is always true here, so callers of this facade cannot pass the
            // other value to the module. The module's int result is returned.
            return module.AddUserProject(item, true);
        }

        /// <summary>
        /// Permite Eliminar un usuario al proyecto
        /// </summary>
        /// <param name="item">Item a ser eliminado</param>
        public void DeleteUserProject(CommonEntities.User item)
        {
            // As with AddUserProject, true is always passed as the second argument to the module.
            module.DeleteUserProject(item, true);
        }

        /// <summary>
        /// Realiza un listado de usuarios de una empresa para agregarlos como usuarios finales.
        /// </summary>
        /// <param name="vendorId">Identificador del empresa del usuario.</param>
        public List<CommonEntities.User> ListUserByCompany(int vendorId)
        {
            // The parameter is named vendorId but is passed in the company-id position of the
            // module call.
            return module.ListUserByCompany(vendorId);
        }

        /// <summary>
        /// Permite realizar el la asociacion de un usuario a una empresa
        /// </summary>
        /// <param name="userId">Identificador del usuario</param>
        /// <param name="companyId">Identificador de la empresa</param>
        public void AddUserCompany(int userId, int companyId)
        {
            // The ids are passed as userId then companyId, the same order DeleteUserCompany uses.
            module.AddUserCompany(userId, companyId);
        }

        /// <summary>
        /// Permite eliminar la realcion usuario-empresa.
        /// </summary>
        /// <param name="userId">Identificador del usuario</param>
        /// <param name="companyId">Identificador de la empresa</param>
        public void DeleteUserCompany(int userId, int companyId)
        {
            // Both ids are forwarded, so the module can remove the link for this single company
            // only.
            module.DeleteUserCompany(userId, companyId);
        }

        /// <summary>
        /// Realiza el listado de responsables de grupo dependiendo del rol seleccionado
        /// </summary>
        /// <param name="roleId">Identificador del role</param>
        public List<CommonEntities.User> ListResponsablesGroup(int roleId)
        {
            // The list returned depends only on roleId, which is forwarded unchanged.
            return module.ListResponsablesGroup(roleId);
        }

        public List<CommonEntities.User> ListUsersCategory(int projectId)
        {
            return null;
        }

        /// <summary>
        /// Permite asociar usuario-ula
        /// </summary>
        /// <param name="ulaId">Indeticador de la ula</param>
        /// <param name="userId">Identificador del usuario</param>
        public void AddUserUla(int ulaId, int userId)
        {
            // Note the order here is ulaId first, then userId, which is the reverse of the
            // user-first order in the company methods.
            module.AddUserUla(ulaId, userId);
        }

        /// <summary>
        /// Permite eliminar la asociación usuario-ula
        /// </summary>
        /// <param name="ulaId">Identificador de la ula</param>
        /// <param name="userId">Identificador del usuario</param>
        public void DeleteUserUla(int ulaId, int userId)
        {
            // Uses the same argument order as AddUserUla, so an add and a delete with the same
            // values refer to the same pair.
            module.DeleteUserUla(ulaId, userId);
        }

         /// <summary>
        /// Obtiene los campos del tablemapping.
        /// </summary>
        ///<param name="language">Lenguaje</param>
        /// <returns>TableMapping</returns>
        public Renlaza.Common.Entities.TableMapping SearchMapping(string language)
        {
            // Calls the same module method as GetSearchMapping, so the two facade methods can be
            // used interchangeably.
            return module.GetSearchMapping(language);
        }

         #region Autenticacion Local

        /// <summary>
        /// Establece si el password debe ser cambiado dependiendo de las fechas definidas en la evaluación y 
        /// valida que el login sea local
        /// </summary>
        /// <param name="userId">Identificador del usuario</param>
        /// <returns>Resultado de la evaluación del cambio de password</returns>
        public int PasswMustbeChanged(int userId)
        {
            // The int evaluation code is produced entirely by the module. This method adds no
            // meaning or check of its own.
            return module.PasswMustbeChanged(userId);
        }

        /// <summary>
        /// Establece Si no se ha cumplido el minimo tiempo del password
        /// </summary>
        /// <returns>Si puede cambiar password retorna Passw_OK
        /// Si no puede cambiar password retorna last_password</returns>
        public string PasswCanbeChanged(int userId, string passWord)
        {
            // Both the user id and the candidate password go to the module, and its string verdict
            // is returned without being interpreted here.
            return module.PasswCanbeChanged(userId, passWord);
        }

        #endregion
    }




}
