/*
 * Manages file control servers: registering, updating, deleting and listing servers, choosing the
 * default one, and listing, uploading and deleting files on them, plus a file size check. Each
 * instance gets its module once from the factory, either the default factory or one selected by
 * the name given to the constructor. Every method forwards its arguments unchanged and returns the
 * module's result. Several operations come in pairs, with and without a server url, and each form
 * calls the module overload with the same parameter list.
 */
namespace Renlaza.GALVARA.Business.Facade
{
    using System.Collections.Generic;
    using Renlaza.GALVARA.Business.Facade.Factories;

    using Renlaza.GALVARA.Business.Rules.Methods;
    using Renlaza.Common;
    using Renlaza.Common.Entities;
    using Renlaza.Common.Interfaces;

    /// <summary>
    /// Modulo AFS
    /// </summary>
    public class AFS
    {
        /// <summary>
        /// Assigned only in the two constructors. Both ask the factory for the AFS module and
        /// differ only in which factory they use.
        /// </summary>
        IAFS module; 

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public AFS()
        {
            module = ObjectFactory.CreateFactory().CreateAFS();
        }

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public AFS(string name)
        {
            // The name selects the factory through CreateFactory. It is not stored, so the choice
            // cannot be changed after construction.
            module = ObjectFactory.CreateFactory(name).CreateAFS();
        }

        /// <summary>
        /// Adicionar un nuevo servidor.
        /// </summary>
        /// <param name="fileServer">Objeto de Control de archivos (AFS)</param>
        public void Add(Renlaza.Common.Entities.AFSInfo fileServer)
        {
            // Add returns nothing, so unlike Update and Delete it gives no success flag. Problems
            // surface only as exceptions from the module.
            module.Add(fileServer);
        }

        /// <summary>
        /// Indicar que servidor será el asignado por defecto
        /// </summary>
        /// <param name="url">Url a servidor</param>
        public bool DefaultServer(string url)
        {
            // The server is identified by url here but by integer id in Delete and Get. The facade
            // does no lookup between the two.
            return module.DefaultServer(url);
        }

        /// <summary>
        /// Eliminaar un servidor
        /// </summary>
        /// <returns>Si el servidor fue eliminado o no.</returns>
        public bool Delete(int idAFS)
        {
            return module.Delete(idAFS);
        }

        /// <summary>
        /// Obtener la lista de los servidores de control de archivos.
        /// </summary>
        public List<AFSInfo> List()
        {
            return module.List(); 
        }

        /// <summary>
        /// Retorna la lista de los archivos en el directorio de AFS
        /// </summary>
        /// <param name="path">Url en la que están los archivos</param>
        public List<string> ListFiles(string path)
        {
            // This path-only overload calls the module's one-argument ListFiles. The two-argument
            // form below adds an explicit server url.
            return module.ListFiles(path);
        }

        /// <summary>
        /// Actualizar la informacion sobre el servidor de control de archivos
        /// </summary>
        /// <param name="fileServer">Objeto de control de archivos (AFS)</param>
        public bool Update(Renlaza.Common.Entities.AFSInfo fileServer)
        {
            return module.Update(fileServer);
        }

        /// <summary>
        /// Obtener la informacion de un servidor de control de archivos a partir de su identificador
        /// </summary>
        /// <param name="id">Identificador en el sistema</param>
        /// <returns>Objeto con la informacion del servidor</returns>
        public AFSInfo Get(int id)
        {
            return module.Get(id);
        }


        /// <summary>
        /// Eliminar archivo en servidor
        /// </summary>
        /// <param name="server">Url del servidor</param>
        /// <param name="path">Nombre del archivo</param>
        /// <returns>Retornar si fue eliminado o no</returns>
        public bool DeleteFile(string server, string path)
        {
            return module.DeleteFile(server, path);
        }

        /// <summary>
        /// Eliminar archivo en servidor
        /// </summary>
        /// <param name="path">Nombre|Url</param>
        /// <returns>Retornar si fue eliminado o no</returns>
        public bool DeleteFile(string path)
        {
            // The single string is forwarded whole, with no splitting or parsing at this layer.
            return module.DeleteFile(path);
        }

        /// <summary>
        /// Listar los archivos del servidor
        /// </summary>
        /// <param name="server">Url del servidor</param>
        /// <param name="path">Nommbre del archivo</param>
        /// <returns>Lista de archivos</returns>
        public List<string> ListFiles(string server, string path)
        {
            return module.ListFiles(server, path);
        }

        /// <summary>
        /// Subir un archivo al servidor
        /// </summary>
        /// <param name="server">Url del servidor</param>
        /// <param name="path">Ruta del archivo en el pc cliente</param>
        /// <param name="remotePath">Ruta del archivo en el servidor</param>
        /// <returns>Si fue o no cargado el archivo</returns>
        public bool UploadFile(string server, string path, string remotePath)
        {
            // Arguments keep their order: server url, local path, remote path. This method does
            // not check that the local file exists or how large it is; ValidateAFSFileSize is a
            // separate call.
            return module.UploadFile(server, path, remotePath); 
        }

        /// <summary>
        /// Upload a file using the default server
        /// </summary>
        public bool UploadFile(string path, string remotePath)
        {
            // This two-argument form calls the module's two-argument UploadFile. No server url is
            // resolved in the facade.
            return module.UploadFile(path, remotePath);
        }

        /// <summary>
        /// Retorna la lista de los archivos en el directorio de AFS
        /// </summary>
        /// <param name="path">Url en la que están los archivos</param>
        public List<AFSFileInfo> ListFilesInfo(string server, string path)
        {
            // ListFilesInfo returns AFSFileInfo entries where ListFiles returns plain strings.
            // Both have a path-only and a server-plus-path overload.
            return module.ListFilesInfo(server, path); 
        }

        /// <summary>
        /// Retorna la lista de los archivos en el directorio de AFS
        /// </summary>
        /// <param name="path">Url en la que están los archivos</param>
        public List<AFSFileInfo> ListFilesInfo(string path)
        {
            return module.ListFilesInfo(path); 
        }

        /// <summary>
        /// Validar si el archivo esta en el rango de los permitidos.
        /// </summary>
        public bool ValidateAFSFileSize(int size)
        {
            // The size is forwarded as received. No unit conversion or comparison is done here;
            // the limit itself is read through GetMaxSixe.
            return module.ValidateAFSFileSize(size); 
        }

        /// <summary>
        /// Retonar el servidor por defecto
        /// </summary>
        public string GetDefaultServer()
        {
            return module.GetDefaultServer(); 
        }

        /// <summary>
        /// Retornar el tamaño maximo de un archivo en KB.
        /// </summary>
        public int GetMaxSixe()
        {
            // Returns the module's value unchanged. Nothing is cached, so each call asks the
            // module again.
            return module.GetMaxSixe(); 
        }
    }
}
