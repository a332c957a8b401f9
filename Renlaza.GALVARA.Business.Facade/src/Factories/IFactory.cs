using Renlaza.Common.Business;
using Renlaza.GALVARA.Common.Interfaces;
using ICommon = Renlaza.Common.Interfaces;
using Renlaza.GALVARA.Common.Objects.Interfaces;



namespace Renlaza.GALVARA.Business.Facade.Factories
{
    ///<summary>
    ///<Description>Interface que permite definir los metodos de la factoria de objetos</Description>
    ///</summary>
    public interface IFactory
    {
        /// <summary>
        /// Método encargado de retornar la clase encargada de realizar las opraciones sobre el modulo de hardware
        /// </summary>
        /// <returns>Retorna la clase encargada de realizar las opraciones contra el componente de hardware</returns>
        IHardware CreateHardware();

        /// <summary>
        /// Método encargado de retornar la clase encargada de realizar las opraciones sobre el modulo de software
        /// </summary>
        /// <returns>Retorna la clase encargada de realizar las opraciones contra el componente de software</returns>
        ISoftware CreateSoftware();

        /// <summary>
        /// Método encargado de retornar la clase encargada de realizar las opraciones sobre el modulo de estaciones
        /// </summary>
        /// <returns>Retorna la clase encargada de realizar las opraciones contra el componente de estaciones</returns>
        ICommon.IStations CreateStations();
        /// <summary>
        /// Método encargado de retornar la clase encargada de realizar las opraciones sobre el modulo de agrupaciones
        /// </summary>
        /// <returns>Retorna la clase encargada de realizar las opraciones contra el componente de agrupaciones</returns>
        ICommon.IAgrupation CreateAgrupation();

        /// <summary>
        /// Método encargado de retornar la clase encargada de realizar las operaciones relacionadas con la autenticación
        /// </summary>
        ICommon.IAuthentication CreateAuthentication();

        /// <summary>
        /// Método encargado de retornar la clase encargada de realizar las operaciones relacionadas con la autorización
        /// </summary>
        ICommon.IAuthorization CreateAuthorization();

        /// <summary>
        /// Método encargado de retornar la clase encargada de realizar las operaciones relacionadas con la concurrencia
        /// </summary>
        ICommon.IConcurrency CreateConcurrency();

        /// <summary>
        /// Método encargado de retornar la clase encargada de realizar las operaciones relacionadas con la licencias
        /// </summary>
        ICommon.ILicenses CreateLicenses();
        
        /// <summary>
        /// Método encargado de retornar la clase encargada de realizar las operaciones relacionadas con la configuración
        /// </summary>
        ICommon.ISetting CreateSetting();

        /// <summary>
        /// Método encargado de retornar la clase encargada de realizar las operaciones relacionadas con el log
        /// </summary>
        /// <returns>Interfaz</returns>
        ICommon.IEventLog CreateEventLog();

        /// <summary>
        /// Método encargado de retornar la clase encargada de realizar las operaciones relacionadas con el catalago
        /// </summary>
        ICommon.ICatalogs CreateCatalogs();

        /// <summary>
        /// Método encargado de retornar la clase encargada de realizar las operaciones relacionadas con el perfil de estaciones
        /// </summary>
        IStationProfile CreateStationProfile();

        /// <summary>
        /// Método encargado de retornar la clase encargada de realizar las operaciones relacionadas con la BD de cambio
        /// </summary>
        IChange CreateChange();

        /// <summary>
        /// Método encargado de retornar la clase encargada de realizar las operaciones relacionadas con la BD de asociaciones
        /// </summary>
        IAssociateGroup CreateAssociateGroup(); 

        /// <summary>
        /// Método encargado de retornar la clase encargada de realizar las operaciones relacionadas con las encuestas
        /// </summary>
        ISurvey CreateSurvey();


        /// <summary>
        /// Creamos el objeto que se encarga del Usuario.
        /// </summary>
        ICommon.IUser CreateUser();

        /// <summary>
        /// Método encargado de retornar la clase encargada de realizar las operaciones relacionadas con la Consola de Administracion
        /// </summary>
        IAdministrator CreateAdministrator(string client, int port);

        /// <summary>
        /// Método encargado de retornar la clase encargada de realizar las operaciones relacionadas con los Branding
        /// </summary>
        ICommon.IAFS CreateAFS();

        /// <summary>
        /// Método encargado de retornar la clase encargada de realizar las operaciones relacionadas con el servidor de correo
        /// </summary>
        ICommon.IMail CreateMail();
    }
}
