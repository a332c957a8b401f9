namespace Renlaza.GALVARA.Common.Objects
{
    /// <summary>
    /// Constants of the console.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Audited actions (and the permissions of the same ids) of the named-user page.
        /// </summary>
        public enum DataBaseEventLog
        {
            AccederAdministradorDeUsuario = 182,
            AgregarUsuarios = 183,
            BorrarUsuariosExistentes = 184
        }
    }
}
