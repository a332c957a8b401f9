/*
 * Reads and writes single SettingInfo records by id through an ISetting implementation that a
 * constructor obtains from the factory. A caller normally calls Get, changes the returned object
 * and passes it to Update, the pattern Settings.UpdateTypeConexion follows with its own ISetting.
 */
using Renlaza.GALVARA.Business.Facade.Factories;
using Renlaza.Common.Entities;
using Renlaza.Common.Interfaces;

namespace Renlaza.GALVARA.Business.Facade
{
    /// <summary>
    /// Clase de capa de proxy para los méotodos de Settings.
    /// </summary>
    public class Setting
    {
        #region Constructor

        /// <summary>
        /// Constructor de la clase que traer la fabrica por defecto.
        /// </summary>
        public Setting()
        {
            this.module = ObjectFactory.CreateFactory().CreateSetting();
        }

        /// <summary>
        /// Constructor que traer la fabrica pasada como parametro.
        /// </summary>
        /// <param name="name">Nombre de la base de datos</param>
        public Setting(string name)
        {
            this.module = ObjectFactory.CreateFactory(name).CreateSetting();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Se encarga de guardar la interfaz
        /// </summary>
        private ISetting module;

        #endregion

        /// <summary>
        /// Método de capa de proxy para traer la configuración.
        /// </summary>
        /// <param name="id">código de la configuración</param>
        /// <returns>Retorna el objeto solicitado.</returns>
        public SettingInfo Get(int id)
        {
            // id is forwarded unchanged, and a null result reaches the caller as null.
            return this.module.Get(id);
        }

        /// <summary>
        /// Método de capa de proxy para actualizar la configurción.
        /// </summary>
        /// <param name="item">Objeto información</param>
        /// <returns>Verdadero si se ejecutó o falso si falló.</returns>
        public bool Update(SettingInfo item)
        {
            // The whole item is forwarded, so fields left unset are sent as they stand. Loading it
            // with Get first keeps them as read.
            return this.module.Update(item);
        }
    }
}
