/*
 * Wraps one remote-administration module bound to a single client and port, and exposes its
 * operations on a workstation. These cover registry keys and values, processes, services, sessions
 * and connections, inventory, files and directories, messages, power control and agent status. The
 * constructor gets the module from the default factory once. Every later method forwards its
 * arguments to that same object unchanged and returns its result, with no checks, translation or
 * error handling of its own. Exceptions raised by the module reach the caller directly, and int or
 * bool results carry whatever the module returns.
 */
namespace Renlaza.GALVARA.Business.Facade
{
    using System.Collections.Generic;

    using Renlaza.GALVARA.Common.Entities;
    using Renlaza.GALVARA.Business.Facade.Factories;
    using Renlaza.GALVARA.Business.Rules.Methods;
    using Renlaza.GALVARA.Common.Interfaces;

    /// <summary>
    /// Modulo Administrator, Metodos de terminal service
    /// </summary>
    public class Administrator
    {
        /// <summary>
        /// The only state of the class. It is assigned only in the constructor and never replaced,
        /// so every call on an instance reaches the same module object.
        /// </summary>
        IAdministrator module; 
        /// <summary>
        /// Constructor
        /// </summary>
        public Administrator(string client, int port)
        {
            // Binds this instance to the given client and port at construction. Nothing can
            // retarget it later, so working with another station means creating a new
            // Administrator.
            module = ObjectFactory.CreateFactory().CreateAdministrator(client, port); 
        }

        /// <summary>
        /// Cerrar sesion de los usuarios conectados
        /// </summary>
        public int CloseSession(string sesionId)
        {
            // The session identifier is passed through untouched. The int result comes back
            // exactly as the module gives it, and this class gives its values no meaning.
            return module.CloseSession(sesionId); 
        }

        /// <summary>
        /// Listar las conexiones de los usuarios conectados
        /// </summary>
        public List<InfoConnection> ConnectionsList()
        {
            // The list reference comes straight from the module. This layer does not copy, sort or
            // filter it, and the module decides whether it can be empty.
            return module.ConnectionsList(); 
        }

        /// <summary>
        /// Crear llave del registro 
        /// </summary>
        public int CreateRegistryKey(string key)
        {
            // The key text is forwarded verbatim, so any rules about path format or root prefix
            // belong to the module.
            return module.CreateRegistryKey(key); 
        }

        /// <summary>
        /// Crear o modificar valor en el registro
        /// </summary>
        public int CreateOrModifyRegistryValue(int htype, string key, string name, string value)
        {
            // htype is passed through as a raw int. No range check happens here, so an unsupported
            // value reaches the module as is.
            return module.CreateOrModifyRegistryValue(htype, key, name, value);
        }

        /// <summary>
        /// Borrar llave del registro
        /// </summary>
        public int DeleteRegistryKey(string key)
        {
            return module.DeleteRegistryKey(key); 
        }

        /// <summary>
        /// Borrar valor llave del registro
        /// </summary>
        public int DeleteRegistryValue(string key, string name)
        {
            // Deletes by key and value name, unlike DeleteRegistryKey, which takes only the key.
            // Both forward straight to the module.
            return module.DeleteRegistryValue(key, name); 
        }
        
        /// <summary>
        /// Eliminar Proceso
        /// </summary>
        public int KillProcess(string name)
        {
            // Processes are addressed by name rather than by a numeric identifier, and the name
            // goes to the module unchanged.
            return module.KillProcess(name); 
        }

        /// <summary>
        /// Pausar Servicio
        /// </summary>
        public int PauseService(string serviceName)
        {
            // Pause, continue, start and stop are separate module calls. This class tracks no
            // service state, so each call is forwarded whatever was called before it.
            return module.PauseService(serviceName);
        }

        /// <summary>
        /// Continuar servicio
        /// </summary>
        public int ContinueService(string serviceName)
        {
            return module.ContinueService(serviceName);
        }

        /// <summary>
        /// Solicitar lista de Procesos
        /// </summary>
        public List<InfoProcess> ProcessList()
        {
            // Takes no argument. The target is the client fixed in the constructor.
            return module.ProcessList(); 
        }

        /// <summary>
        /// Solicitar Lista de llaves del registro
        /// </summary>
        public List<InfoRegistryKey> RegistryKeyList(string key)
        {
            // RegistryKeyList and RegistryValuesList take the same key string but call different
            // module methods, one returning key entries and the other value entries.
            return module.RegistryKeyList(key);
        }

        /// <summary>
        /// Solicitar lista de Valores de una llave del Registro
        /// </summary>
        public List<InfoRegistryValue> RegistryValuesList(string key)
        {
            return module.RegistryValuesList(key);
        }

        /// <summary>
        /// Solicitiar lista de servicios
        /// </summary>
        public List<InfoService> ServicesList()
        {
            return module.ServicesList();
        }

        /// <summary>
        /// Solicitar la lista de las Sesiones 
        /// </summary>
        public List<Renlaza.GALVARA.Common.Entities.InfoSession> SessionsList()
        {
            return module.SessionsList(); 
        }

        /// <summary>
        /// Iniciar servicio
        /// </summary>
        public int StartService(string serviceName)
        {
            return module.StartService(serviceName);
        }

        /// <summary>
        /// Detener Servicio
        /// </summary>
        public int StopService(string serviceName)
        {
            return module.StopService(serviceName);
        }

        /// <summary>
        /// Renombrar una llave del registro
        /// </summary>
        public int RenameRegistryKey(string key, string path, string newpath)
        {
            // Forwards key, path and newpath in the same order. Swapping path and newpath at a
            // call site compiles and is not caught here.
            return module.RenameRegistryKey(key, path, newpath);
        }

        /// <summary>
        /// Renombrar un valor (llave) del registro
        /// </summary>
        public int RenameRegistryValue(string key, string name, string newname)
        {
            // Renames a value under key from name to newname, keeping the argument order into the
            // module.
            return module.RenameRegistryValue(key, name, newname);
        }

        /// <summary>
        /// Solicitar el Inventario sin escaneo de archivos
        /// </summary>
        public int InventoryWithOutFileScan()
        {
            // The three inventory requests map one-to-one onto separate parameterless module
            // calls, and each returns the module's int as is.
            return module.InventoryWithOutFileScan();
        }

        /// <summary>
        /// Solicitar el Inventario con escaneo de archivos
        /// </summary>
        public int InventoryWithFileScan()
        {
            return module.InventoryWithFileScan();
        }

        /// <summary>
        /// Solicitar el primer inventario
        /// </summary>
        public int FirstInventory()
        {
            return module.FirstInventory();
        }

        /// <summary>
        /// Solicitar Encuesta 
        /// </summary>
        public int GetSurvey(string url)
        {
            // The url is forwarded unchanged. This class keeps no survey state, so it does not
            // enforce calling GetSurvey before SurveyCompleted.
            return module.GetSurvey(url);
        }

        /// <summary>
        /// Sincronizar hora de base de datos
        /// </summary>
        public int SynchronizeSystemClock()
        {
            return module.SynchronizeSystemClock();
        }

        /// <summary>
        /// Ejecutar comando
        /// </summary>
        public int ExecuteCommand(string command)
        {
            // The command string reaches the module exactly as received. No quoting, filtering or
            // length check is done at this layer.
            return module.ExecuteCommand(command);
        }

        /// <summary>
        /// Cargar control remoto
        /// </summary>
        public int LoadRemVision()
        {
            return module.LoadRemVision();
        }

        /// <summary>
        /// Enviar Mensaje de texto
        /// </summary>
        public int SendTextMessage(string message)
        {
            // The message text is passed through unchanged. StartChat also takes a single string
            // but calls a different module operation.
            return module.SendTextMessage(message);
        }

        /// <summary>
        /// Eliminar archivos por extensión
        /// </summary>
        public int DeleteFilesByExtension(string ext)
        {
            // DeleteFilesByExtension and DeleteFile are distinct module calls. The extension and
            // file strings are forwarded without normalising case, dots or separators.
            return module.DeleteFilesByExtension(ext);
        }

        /// <summary>
        /// Eliminar archivos
        /// </summary>
        public int DeleteFile(string file)
        {
            return module.DeleteFile(file);
        }

        /// <summary>
        /// Solicitar archivo
        /// </summary>
        public int GetFile(string file)
        {
            // Returns only an int, so no file content comes back through this facade.
            return module.GetFile(file);
        }

        /// <summary>
        /// Iniciar sesion de chat
        /// </summary>
        public int StartChat(string message)
        {
            return module.StartChat(message);
        }

        /// <summary>
        /// Deterner servicios
        /// </summary>
        public int StopServicesAsset(string service)
        {
            // StopServicesAsset and StartServicesAsset are separate from StopService and
            // StartService and reach different module methods, even though both pairs take one
            // string.
            return module.StopServicesAsset(service);
        }

        /// <summary>
        /// Iniciar Servicios
        /// </summary>
        public int StartServicesAsset(string service)
        {
            return module.StartServicesAsset(service);
        }

        /// <summary>
        /// Eliminar impresora
        /// </summary>
        public int RemovePrinter(string printer)
        {
            // Printer and shared resource names are forwarded as given, with no lookup or
            // existence check here.
            return module.RemovePrinter(printer);
        }

        /// <summary>
        /// Eliminar recursos compartidos
        /// </summary>
        public int RemoveSharedResources(string resource)
        {
            return module.RemoveSharedResources(resource);
        }

        /// <summary>
        /// Reiniciar Estacion
        /// </summary>
        public int RestartWorkstation()
        {
            // Restart and shutdown take no arguments and act through the module bound in the
            // constructor. Nothing here asks for confirmation before forwarding.
            return module.RestartWorkstation();
        }

        /// <summary>
        /// Apagar estacion
        /// </summary>
        public int ShutdownWorkstation()
        {
            return module.ShutdownWorkstation(); 
        }

        /// <summary>
        /// Desinstalar Software
        /// </summary>        
        public int UninstallSoftware(string software)
        {
            return module.UninstallSoftware(software);
        }

        /// <summary>
        /// Despertar estación
        /// </summary>
        public void WakeOnLan(InfoStationRA info)
        {            
            // The station comes from the InfoStationRA argument, which is passed through. The
            // method returns void, so this facade reports no outcome, and only exceptions from the
            // module reach the caller.
            module.WakeOnLan(info);
        }

        /// <summary>
        /// Obtener la lista de unidades de disco
        /// </summary>
        public List<InfoDrive> DriveList()
        {
            // The drive list is returned as the module produced it, with no copy made here.
            return module.DriveList();                 
        }

        /// <summary>
        /// Obtener una lista de directorios de disco
        /// </summary>
        public List<InfoDirectory> DirectoryListExpand(string path)
        {
            // DirectoryListExpand and DirectoryListChange share a signature and summary but call
            // two different module methods with the same path.
            return module.DirectoryListExpand(path);           
        }

        /// <summary>
        /// Obtener una lista de directorios de disco
        /// </summary>
        public List<InfoDirectory> DirectoryListChange(string path)
        {
            return module.DirectoryListChange(path);
        }

        /// <summary>
        /// Solicitar enviar Correo
        /// </summary>
        public bool SendMail(Renlaza.GALVARA.Common.Entities.InfoSendMail infoSendMail)
        {
            // Returns bool rather than the int used by most operations here. The InfoSendMail
            // object is handed on unchanged.
            return module.SendMail(infoSendMail); 
        }

        /// <summary>
        /// Terminar conexiones con el agente
        /// </summary>
        public void DisconnectSocket()
        {
            // Ends the connection through the module but leaves the module field set, so later
            // calls on this instance still reach the same module object.
            module.DisconnectSocket();
        }

        /// <summary>
        /// Consultar si el agente esta en línea    
        /// </summary>
        public int AgentIsOnline()
        {
            // Both online checks return the module's int unchanged rather than converting it to
            // bool, so callers need the module's encoding to read it.
            return module.AgentIsOnline();
        }

        /// <summary>
        /// Consultar si el comunicator esta en línea    
        /// </summary>
        public int ComunicatorIsOnline()
        {
            return module.ComunicatorIsOnline();
        }

        /// <summary>
        /// Transferir Archivo 
        /// </summary>
        public int TransferFile(string sourceFilename, string sourcePathName, string targetPathName)
        {
            // Three strings are forwarded in order: source file name, source path, target path.
            // Mixing up the two path arguments is not detected here.
            return module.TransferFile(sourceFilename, sourcePathName, targetPathName);
        }


        /// <summary>
        /// Crear el directorio especificado por "directoryToCreate"
        /// </summary>
        /// <param name="directoryToCreate">Directorio a crear, con su ruta</param>
        public int CreateDir(string directoryToCreate)
        {
            // The public name CreateDir differs from the module method it calls, CreateDirectory.
            // The argument is forwarded unchanged.
            return module.CreateDirectory(directoryToCreate);
        }

        /// <summary>
        /// Solicitar que la encuesta ha sido diligenciada para sea cerrada.
        /// </summary>
        public int SurveyCompleted()
        {
            // Takes no argument and returns the module's int. This class does not check that
            // GetSurvey was called first.
            return module.SurveyCompleted();
        }
    }
}
