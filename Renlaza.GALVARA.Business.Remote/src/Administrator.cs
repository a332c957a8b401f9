using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Common.Interfaces;

namespace Renlaza.GALVARA.Business.Remote
{
    /// <summary>
    /// Se encarga de administrar la comunicacion con las estaciones 
    /// que tengan instalado el modulo remoteAdministration.
    /// </summary>
    public class Administrator : IAdministrator
    {
        #region Variable
        //Variable del cliente de la dll remoteAdministration
        private remoteAdministration.TremoteAdministratorClass module;
        //Variable para el envio del mensaje para despertar un computador
        private WolCom.WolClass wakeOnLan;
        //Variable que almacena el IP del cliente de remoteAdministration
        private string client = "";
        #endregion
        #region Constructor
        public Administrator(string client, int port)
        {
            this.client = client;
            module = new remoteAdministration.TremoteAdministratorClass();
            module.ConnectSocket(client, port, 7027, 4000);            
            wakeOnLan = new WolCom.WolClass();
        }
        #endregion
        #region Conectividad
        /// <summary>
        /// Indica el estado de conexion al agente.
        /// </summary>
        /// <returns>Conectado 1 No conectado 0</returns>
        public int AgentIsOnline()
        {
            return module.AgentIsOnline();
        }

        /// <summary>
        /// Indica el estado de conexion al Comunicator.
        /// </summary>
        /// <returns>Conectado:1, No Conectado:0</returns>
        public int ComunicatorIsOnline()
        {
            return module.ComunicatorIsOnline();
        }

        /// <summary>
        /// Finaliza la conexion del socket.
        /// </summary>
        public void DisconnectSocket()
        {
            module.DisconnectSocket();
        }
        #endregion
        #region Procesos
        /// <summary>
        /// Obtiene la lista de los procesos en ejecucion.
        /// </summary>
        /// <returns>Lista de procesos en ejecucion.</returns>
        public List<InfoProcess> ProcessList()
        {
            List<InfoProcess> processes = new List<InfoProcess>();
            string information = module.ProcessList();
            if (information != null)
            {
                string[] lines = information.Split(new char[] { '"' });
                foreach (string line in lines)
                {
                    if (line != "," && line != "")
                    {
                        string[] rawInfoProcess = line.Split(new char[] { ',' });
                        if (rawInfoProcess.Length >= 3)
                        {
                            InfoProcess infoProcess = new InfoProcess();
                            try { infoProcess.Id = int.Parse(rawInfoProcess[0]); }
                            catch { }
                            infoProcess.Name = rawInfoProcess[1];
                            infoProcess.Path = rawInfoProcess[2];
                            processes.Add(infoProcess);
                        }
                    }
                }
            }
            return processes;
        }

        /// <summary>
        /// Termina la ejecucion de un proceso.
        /// </summary>
        /// <param name="name">Nombre del proceso.</param>
        /// <returns>1:Operacion exitosa.</returns>
        public int KillProcess(string name)
        {
            return module.KillProcess(name);
        }
        #endregion
        #region Sesiones
        /// <summary>
        /// Obtiene la lista de las sesiones abiertas en la estacion.
        /// </summary>
        /// <returns>Lista de sesiones.</returns>
        public List<InfoSession> SessionsList()
        {
            List<InfoSession> sessions = new List<InfoSession>();
            string information = module.SessionsList();
            if (information != null)
            {
                string[] lines = information.Split(new char[] { '"' });
                foreach (string line in lines)
                {
                    if (line != "," && line != "")
                    {
                        string[] rawInfoSession = line.Split(new char[] { ',' });
                        if (rawInfoSession.Length >= 5)
                        {
                            InfoSession infoSession = new InfoSession();
                            try { infoSession.Id = int.Parse(rawInfoSession[0]); }
                            catch { }
                            infoSession.User = rawInfoSession[1];
                            infoSession.Domain = rawInfoSession[2];
                            infoSession.Sessionname = rawInfoSession[3];
                            infoSession.Clientname = rawInfoSession[4];
                            sessions.Add(infoSession);
                        }
                    }
                }
            }
            return sessions;
        }

        /// <summary>
        /// Cierra una sesion Remota.
        /// </summary>
        /// <param name="sesionId">Id de la Sesion.</param>
        /// <returns>1:Operacion exitosa</returns>
        public int CloseSession(string sesionId)
        {
            return module.CloseSession(sesionId);
        }
        #endregion
        #region Servicios
        /// <summary>
        /// Obtiene la lista de los servicios del sistema.
        /// </summary>
        /// <returns>Lista de servicios del sistema.</returns>
        public List<InfoService> ServicesList()
        {
            List<InfoService> services = new List<InfoService>();
            string information = module.ServicesList();
            if (information != null)
            {
                string[] lines = information.Replace("\"\"", "").Split(new char[] { '"' });
                foreach (string line in lines)
                {
                    if (line != "," && line != "")
                    {
                        string[] rawInfoService = line.Split(new char[] { ',' });
                        if (rawInfoService.Length >= 6)
                        {
                            //Un nombre a mostrar con comas ocupa varios campos: el estado y el tipo de inicio son los numeros que le siguen
                            int shift = 0, number;
                            while (6 + shift < rawInfoService.Length && !(int.TryParse(rawInfoService[2 + shift], out number) && int.TryParse(rawInfoService[4 + shift], out number)))
                            {
                                shift++;
                            }
                            InfoService infoService = new InfoService();
                            infoService.Servicename = rawInfoService[0];
                            infoService.Servicedisplay = string.Join(",", rawInfoService, 1, 1 + shift);
                            infoService.Currentstate = int.Parse(rawInfoService[2 + shift]);
                            infoService.Startaccountname = rawInfoService[3 + shift];
                            infoService.Starttype = int.Parse(rawInfoService[4 + shift]);
                            infoService.Binarypathname = rawInfoService[5 + shift];
                            services.Add(infoService);
                        }
                    }
                }
            }
            return services;
        }

        /// <summary>
        /// Inicia la ejecucion de un servicio.
        /// </summary>
        /// <param name="serviceName">Nombre del servicio.</param>
        /// <returns>1: Operacion exitosa.</returns>
        public int StartService(string serviceName)
        {
            return module.StartService(serviceName);
        }

        /// <summary>
        /// Detiene la ejecucion de un servicio.
        /// </summary>
        /// <param name="serviceName">Nombre del servicio.</param>
        /// <returns>1: Operacion exitosa.</returns>
        public int StopService(string serviceName)
        {
            return module.StopService(serviceName);
        }

        /// <summary>
        /// Pausa la ejecucion de un servicio.
        /// </summary>
        /// <param name="serviceName">Nombre del servicio.</param>
        /// <returns>1: Operacion exitosa.</returns>
        public int PauseService(string serviceName)
        {
            return module.PauseService(serviceName);
        }

        /// <summary>
        /// Continua la ejecucion de un servicio.
        /// </summary>
        /// <param name="serviceName">Nombre del servicio.</param>
        /// <returns>1: Operacion exitosa.</returns>
        public int ContinueService(string serviceName)
        {
            return module.ContinueService(serviceName);
        }
        #endregion
        #region Update 3.4.0
        /// <summary>
        /// Obtiene la lista de valores de claves de registros.
        /// </summary>
        /// <param name="key">Llave de registro.</param>
        /// <returns>Lista de valores de claves de registros.</returns>
        public List<InfoRegistryKey> RegistryKeyList(string key)
        {
            string hkey = "";
            string path = "";
            bool init = false;
            //Separando la Key con el path
            int pos = key.IndexOf("\\");
            if (pos == -1)
            {
                hkey = key;
                path = "";
            }
            else
            {
                hkey = key.Substring(0, pos);
                path = key.Substring(pos + 1, key.Length - 1 - pos);
            }
            List<InfoRegistryKey> infoKeys = new List<InfoRegistryKey>();
            string information = module.RegistryList(hkey, path);
            if (information != null)
            {
                string[] lines = information.Replace("\"\"", "").Split(new char[] { '"' });
                if (lines[0] != ",")
                {
                    foreach (string line in lines)
                    {
                        if (line != "," && line != "")
                        {
                            string[] rawInfoRegistryKeys = line.Split(new char[] { ',' });
                            if (!init)
                            {
                                foreach (string item in rawInfoRegistryKeys)
                                {
                                    if (item != "")
                                    {
                                        InfoRegistryKey infoKey = new InfoRegistryKey();
                                        infoKey.Name = item;
                                        infoKeys.Add(infoKey);
                                    }
                                }
                                init = true;
                            }
                        }
                    }
                }
            }
            return infoKeys;
        }

        /// <summary>
        /// Crea una llave del registro.
        /// </summary>
        /// <param name="key">Nombre de llave del registro</param>
        /// <returns>1: Operacion exitosa</returns>
        public int CreateRegistryKey(string key)
        {
            string hkey = key.Substring(0, key.IndexOf("\\"));
            string path = key.Substring(key.IndexOf("\\") + 1, key.Length - 1 - key.IndexOf("\\"));
            return module.CreateRegistryKey(hkey, path);
        }

        /// <summary>
        /// Borra una llave del registro.
        /// </summary>
        /// <param name="key">Nombre de llave del registro.</param>
        /// <returns>1: Operacion exitosa</returns>
        public int DeleteRegistryKey(string key)
        {
            string hkey = key.Substring(0, key.IndexOf("\\"));
            string path = key.Substring(key.IndexOf("\\") + 1, key.Length - 1 - key.IndexOf("\\"));
            return module.DeleteRegistryKey(hkey, path);
        }

        /// <summary>
        /// Renombrar una llave del registro.
        /// </summary>
        /// <param name="key">Nombre de la llave del registro.</param>
        /// <param name="path">Ruta de la llave.</param>
        /// <param name="newpath">Nueva ruta de la llave.</param>
        /// <returns>1: Operacion exitosa</returns>
        public int RenameRegistryKey(string key, string path, string newpath)
        {
            //Una llave directamente bajo la raiz no tiene ruta padre
            int pos = key.IndexOf("\\");
            string hkey = pos == -1 ? key : key.Substring(0, pos);
            string pathRoot = pos == -1 ? "" : key.Substring(pos + 1, key.Length - 1 - pos) + "\\";
            return module.RenameRegistryKey(hkey, pathRoot + path, pathRoot + newpath);
        }

        /// <summary>
        /// Obtiene la lista de valores claves de registros.
        /// </summary>
        /// <param name="key">Nombre llaves de registros.</param>
        /// <returns>Lista de valores claves de registros.</returns>
        public List<InfoRegistryValue> RegistryValuesList(string key)
        {
            string hkey = "";
            string path = "";
            string lastpart = "";
            //Separando la Key con el path
            int pos = key.IndexOf("\\");
            if (pos == -1)
            {
                hkey = key;
                path = "";
            }
            else
            {
                hkey = key.Substring(0, pos);
                path = key.Substring(pos + 1, key.Length - 1 - pos);
            }
            List<InfoRegistryValue> infoValues = new List<InfoRegistryValue>();
            string information = module.RegistryValuesList(hkey, path);
            if (information != null)
            {
                string[] lines = information.Replace("\"\"", "").Split(new char[] { '"' });
                if (lines.Length == 5)
                {
                    lastpart = lines[3];
                }
                //Tres partes terminadas en "," son las subllaves de una llave sin valores
                if (lines.Length == 3 && lines[2] != ",")
                {
                    lastpart = lines[1];
                }
                string[] rawInfoValues = lastpart.Split(new char[] { ',' });
                for (int i = 0; i + 2 < rawInfoValues.Length; i = i + 3)
                {
                    InfoRegistryValue infoValue = new InfoRegistryValue();
                    infoValue.Key = key;
                    infoValue.Name = rawInfoValues[i];
                    infoValue.Type = rawInfoValues[i + 1];
                    infoValue.Value = rawInfoValues[i + 2];
                    infoValue.Display = infoValue.Name;
                    infoValues.Add(infoValue);
                }
            }
            return infoValues;
        }

        /// <summary>
        /// Crea o modifica un valor clave.
        /// </summary>
        /// <param name="key">Nombre de llaves de registros.</param>
        /// <param name="name">Nombre de la clave.</param>
        /// <param name="value">Valor que se le establecera a la llave.</param>
        /// <returns>1: Operacion exitosa</returns>
        public int CreateOrModifyRegistryValue(int htype, string key, string name, string value)
        {
            string hkey = "";
            string path = "";
            //Separando la Key con el path
            int pos = key.IndexOf("\\");
            if (pos == -1)
            {
                hkey = key;
                path = "";
            }
            else
            {
                hkey = key.Substring(0, pos);
                path = key.Substring(pos + 1, key.Length - 1 - pos);
            }
            return module.CreateOrModifyRegistryValue(htype, hkey, path, name, value);
        }

        /// <summary>
        /// Elimina un valor de la llave del registro.
        /// </summary>
        /// <param name="key">Nombre de la llave del registro.</param>
        /// <param name="name">Nombre de la clave.</param>
        /// <returns>1: Operacion exitosa</returns>
        public int DeleteRegistryValue(string key, string name)
        {
            string hkey = "";
            string path = "";
            //Separando la Key con el path
            int pos = key.IndexOf("\\");
            if (pos == -1)
            {
                hkey = key;
                path = "";
            }
            else
            {
                hkey = key.Substring(0, pos);
                path = key.Substring(pos + 1, key.Length - 1 - pos);
            }
            return module.DeleteRegistryValue(hkey, path, name);
        }

        /// <summary>
        /// Renombra un valor de llave del registro.
        /// </summary>
        /// <param name="key">Nombre de la llave del registro.</param>
        /// <param name="name">Nombre de la llave del registro.</param>
        /// <param name="newname">Nuevo nombre de la llave del registro.</param>
        /// <returns>1: Operacion exitosa</returns>
        public int RenameRegistryValue(string key, string name, string newname)
        {
            string hkey = "";
            string path = "";
            //Separando la Key con el path
            int pos = key.IndexOf("\\");
            if (pos == -1)
            {
                hkey = key;
                path = "";
            }
            else
            {
                hkey = key.Substring(0, pos);
                path = key.Substring(pos + 1, key.Length - 1 - pos);
            }
            return module.RenameRegistryValue(hkey, path, name, newname);
        }

        /// <summary>
        /// Obtiene la Lista de Conecciones de RA
        /// </summary>
        /// <returns>Lista de Conecciones de RA</returns>
        public List<InfoConnection> ConnectionsList()
        {
            List<InfoConnection> connections = new List<InfoConnection>();
            string information = module.ConnectionsList();
            if (information != null)
            {
                string[] lines = information.Split(new char[] { '"' });
                foreach (string line in lines)
                {
                    if (line != "," && line != "")
                    {
                        string[] rawInfoConnection = line.Split(new char[] { ',' });
                        InfoConnection infoConnection = new InfoConnection();
                        try { infoConnection.Type = int.Parse(rawInfoConnection[0]); }
                        catch { }
                        infoConnection.Localhost = rawInfoConnection[1];
                        infoConnection.Localaddress = rawInfoConnection[2];
                        try { infoConnection.Localport = int.Parse(rawInfoConnection[3]); }
                        catch { }
                        infoConnection.Localportname = rawInfoConnection[4];
                        if (rawInfoConnection.Length > 5)
                        {
                            infoConnection.Remotehost = rawInfoConnection[5];
                            infoConnection.Remoteaddress = rawInfoConnection[6];
                            try { infoConnection.Remoteport = int.Parse(rawInfoConnection[7]); }
                            catch { }
                            infoConnection.Remoteportname = rawInfoConnection[8];
                            infoConnection.State = rawInfoConnection[9];
                            infoConnection.Statestring = rawInfoConnection[10];
                        }
                        connections.Add(infoConnection);
                    }
                }
            }
            return connections;
        }

        /// <summary>
        /// Funcion para ejecutar el inventario sin File Scan
        /// </summary>
        /// <returns>Operacion exitosa 1 Operacion fallida 0</returns>
        public int InventoryWithOutFileScan()
        {
            return module.InventoryWithOutFileScan();
        }

        /// <summary>
        /// Funcion para ejecutar el inventario con File Scan
        /// </summary>
        /// <returns>Operacion exitosa 1 Operacion fallida 0</returns>
        public int InventoryWithFileScan()
        {
            return module.InventoryWithFileScan();
        }
        
        /// <summary>
        /// Funcion para ejecutar el primer inventario
        /// </summary>
        /// <returns>Operacion exitosa 1 Operacion fallida 0</returns>
        public int FirstInventory()
        {
            return module.FirstInventory();
        }

        /// <summary>
        /// Funcion para lanzar una encuesta
        /// </summary>
        /// <param name="url">Direccion url donde se publico la encuesta</param>
        /// <returns>Operacion exitosa 1 Operacion fallida 0</returns>
        public int GetSurvey(string url)
        {
            return module.GetSurvey(url);
        }
        #endregion
        /// <summary>
        /// Invoca la funcion del cliente Programed Actions para sincronizar el reloj del sistema.
        /// </summary>
        /// <returns>Operacion exitosa 1 Operacion fallida 0</returns>
        public int SynchronizeSystemClock()
        {
            return module.SynchronizeSystemClock();
        }

        /// <summary>
        /// Ejecuta un comando del sistema
        /// </summary>
        /// <param name="command">Comando para ejecutar</param>
        /// <returns>Operacion exitosa 1 Operacion fallida 0</returns>
        public int ExecuteCommand(string command)
        {
            return module.ExecuteCommand(command);
        }

        public int LoadRemVision()
        {
            return module.LoadRemVision();
        }

        /// <summary>
        /// Envia un mensaje de texto
        /// </summary>
        /// <param name="message">Mensaje de texto</param>
        /// <returns>Operacion exitosa 1 Operacion fallida 0</returns>
        public int SendTextMessage(string message)
        {
            return module.SendTextMessage(message);
        }

        /// <summary>
        /// Eliminar archivos por extensión dentro de la ruta establecida en el cliente
        /// </summary>
        /// <param name="ext">Extensión de archivos que se desean eliminar.</param>
        /// <returns>Operacion exitosa 1 Operacion fallida 0</returns>
        public int DeleteFilesByExtension(string ext)
        {
            return module.DeleteFilesByExtension(ext);
        }

        /// <summary>
        /// Elimina un archivo del cliente
        /// </summary>
        /// <param name="file">Archivo que se desea eliminar</param>
        /// <returns>Operacion exitosa 1 Operacion fallida 0</returns>        
        public int DeleteFile(string file)
        {
            return module.DeleteFile(file);
        }

        /// <summary>
        /// Obtiene un archivo del cliente
        /// </summary>
        /// <param name="file">Archivo que se desea obtener</param>
        /// <returns>Operacion exitosa 1 Operacion fallida 0</returns>        
        public int GetFile(string file)
        {
            return module.GetFile(file);
        }

        /// <summary>
        /// Funcion para enviar un mensaje de chat
        /// </summary>
        public int StartChat(string message)
        {
            return module.StartChat(message);
        }

        /// <summary>
        /// Detener  los servicios de red, deben ser enviados separados por coma
        /// (ejemplo: "iPhoneService,SharedAccess,lmhosts")
        /// </summary>
        /// <param name="service">Paquete separados por coma</param>
        public int StopServicesAsset(string service)
        {
            return module.StopServicesAsset(service);
        }

        /// <summary>
        /// Iniciar los servicios de red, deben ser enviados separados por coma
        /// (ejemplo: "iPhoneService,SharedAccess,lmhosts")
        /// </summary>
        /// <param name="service">Paquete separados por coma</param>
        public int StartServicesAsset(string service)
        {
            return module.StartServicesAsset(service);
        }

        /// <summary>
        /// Eliminar la impresora establecida
        /// </summary>
        /// <param name="printer">Nombre de la impresora</param>
        public int RemovePrinter(string printer)
        {
            return module.RemovePrinter(printer);
        }

        /// <summary>
        /// Eliminar el recurso compartido establecido, si el nombre del recurso contiene caracteres especiales, estos deberan ser enviados escapados, ejemplo: "\\\\compartir"
        /// </summary>
        /// <param name="resource">Nombre del recurso compartido</param>
        public int RemoveSharedResources(string resource)
        {
            return module.RemoveSharedResources(resource);
        }

        /// <summary>
        /// Funcion para reiniciar la estacion.
        /// </summary>
        /// <returns>Operacion exitosa 1 Operacion fallida 0</returns>
        public int RestartWorkstation()
        {
            return module.RestartWorkstation();
        }

        /// <summary>
        /// Funcion para apagar la estacion.
        /// </summary>
        /// <returns>Operacion exitosa 1 Operacion fallida 0</returns>
        public int ShutdownWorkstation()
        {
            return module.ShutdownWorkstation();
        }

        /// <summary>
        /// Deinstalar el programa deseado
        /// </summary>
        /// <param name="software">Nombre del tipo de la aplicacion</param>
        public int UninstallSoftware(string software)
        {
            return module.UninstallSoftware(software);
        }

        /// <summary>
        /// Funcion para despertar una estacion perteneciente a la red.
        /// </summary>
        /// <param name="info">Informacion del equipo</param>
        public void WakeOnLan(InfoStationRA info)
        {
            wakeOnLan.TheMacAddress(info.Macaddress);
            wakeOnLan.TheIpNumber(info.Ipaddress);
            wakeOnLan.TheSubnetMask(info.Netmask);
            wakeOnLan.ThePortNumber(8900);
            wakeOnLan.WakeMeUp();
        }


        #region Jerarquía
        /// <summary>
        /// Obtiene la lista de discos lógicos.
        /// </summary>
        /// <returns>Lista de discos logicos</returns>
        public List<InfoDrive> DriveList()
        {
            List<InfoDrive> drives = new List<InfoDrive>();
            string information = module.DriveList();
            if (information != null)
            {
                string[] lines = information.Replace("\"\"", "").Split(new char[] { '"' });
                foreach (string line in lines)
                {
                    if (line != "," && line != "")
                    {
                        string[] rawInfoDrive = line.Split(new char[] { ',' });
                        if (rawInfoDrive.Length >= 2)
                        {
                            InfoDrive infoDrive = new InfoDrive();
                            infoDrive.Drive = rawInfoDrive[0];
                            try { infoDrive.Drivetype = int.Parse(rawInfoDrive[1]); }
                            catch { }
                            drives.Add(infoDrive);
                        }
                    }
                }
            }
            return drives;
        }

        /// <summary>
        /// Obtiene la lista de carpetas de un disco lógico
        /// </summary>
        /// <param name="path">Ruta de un Disco Lógico</param>
        /// <returns>Lista de carpetas.</returns>
        public List<InfoDirectory> DirectoryListExpand(string path)
        {
            List<InfoDirectory> directories = new List<InfoDirectory>();
            string information = module.DirectoryListExpand(path);
            if (information != null)
            {
                string[] lines = information.Replace("\"\"", "").Split(new char[] { '"' });
                foreach (string line in lines)
                {
                    if (line != "," && line != "")
                    {
                        string[] rawInfoDir = line.Split(new char[] { ',' });
                        if (rawInfoDir.Length >= 5)
                        {
                            InfoDirectory infoDir = new InfoDirectory();
                            infoDir.Name = rawInfoDir[0];
                            try { infoDir.Attribute = int.Parse(rawInfoDir[1]); }
                            catch { }
                            infoDir.Size = rawInfoDir[2];
                            infoDir.Date = rawInfoDir[3];
                            try { infoDir.Childs = int.Parse(rawInfoDir[4]); }
                            catch { }
                            if ((infoDir.Attribute & (int)FileAttributes.Directory) == (int)FileAttributes.Directory)
                            {
                                directories.Add(infoDir);
                            }
                        }
                    }
                }
            }
            return directories;
        }

        /// <summary>
        /// obtiene la lista de cambios de una carpeta
        /// </summary>
        /// <param name="path">Ruta de una carpeta en disco lógico </param>
        /// <returns> Lista Cbios en una carpeta</returns>
        public List<InfoDirectory> DirectoryListChange(string path)
        {
            List<InfoDirectory> directories = new List<InfoDirectory>();
            string information = module.DirectoryListChange(path);
            if (information != null)
            {
                string[] lines = information.Replace("\"\"", "").Split(new char[] { '"' });
                foreach (string line in lines)
                {
                    if (line != "," && line != "")
                    {
                        string[] rawInfoDir = line.Split(new char[] { ',' });
                        if (rawInfoDir.Length >= 5)
                        {
                            InfoDirectory infoDir = new InfoDirectory();
                            infoDir.Name = rawInfoDir[0];
                            try { infoDir.Attribute = int.Parse(rawInfoDir[1]); }
                            catch { }
                            for (int i = 2; i < rawInfoDir.Length - 2; i++)
                            {
                                infoDir.Size = infoDir.Size + rawInfoDir[i];
                            }
                            infoDir.Size = infoDir.Size + " KB";
                            infoDir.Date = rawInfoDir[rawInfoDir.Length - 2].Substring(0, 18);
                            try { infoDir.Childs = int.Parse(rawInfoDir[rawInfoDir.Length - 1]); }
                            catch { }
                            directories.Add(infoDir);
                        }
                    }
                }
            }
            return directories;
        }
        #endregion
        /// <summary>
        /// Sends an e-mail message to a SMTP server for delivery.
        /// </summary>
        /// <param name="infoSendMail">Information sendMail</param>
        /// <returns>True send and false not send</returns>
        public bool SendMail(InfoSendMail infoSendMail)
        {
            try
            {
                using (SmtpClient smtpClient = new SmtpClient())
                using (MailMessage mailMessage = new MailMessage())
                {

                    mailMessage.BodyEncoding = System.Text.Encoding.UTF8;
                    mailMessage.From = new MailAddress(infoSendMail.From);

                    for (int i = 0; i < infoSendMail.To.Length; i++)
                    {
                        mailMessage.To.Add(infoSendMail.To[i]);
                    }
                    mailMessage.Subject = infoSendMail.Subject;
                    mailMessage.Body = infoSendMail.Body;
                    mailMessage.Priority = MailPriority.Normal;


                    smtpClient.Host = infoSendMail.Host;
                    smtpClient.Credentials = new System.Net.NetworkCredential(infoSendMail.UserName, infoSendMail.Password);

                    smtpClient.Send(mailMessage);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Metodo que envia archivos al comunicator
        /// </summary>
        /// <param name="sourceFilename">Ruta del archivo en el server</param>
        /// <param name="sourcePathName">Nombre del archivo</param>
        /// <param name="targetPathName">Ruta del archivo en el comunicator</param>
        /// <returns>Operacion exitosa 2 Operacion fallida 1</returns>
        public int TransferFile(string sourceFilename, string sourcePathName, string targetPathName)
        {
            return module.Transferfile(sourceFilename, sourcePathName, targetPathName) == 100015 ?
                2 : 1;
        }

        /// <summary>
        /// Metodo que crea una carpeta con el nombre que se envie 
        /// </summary>
        /// <param name="directoryName">Nombre de la carpeta</param>
        /// <returns>Operacion exitosa 2 Operacion fallida 1</returns>
        public int CreateDirectory(string directoryName)
        {
            return module.CreateDirectory(directoryName) == 100016 ?
                2 : 1;
        }
        
        /// <summary>
        /// Finaliza el proceso de retorno de encuesta.
        /// </summary>
        /// <returns>Estado de la operacion</returns>
        public int SurveyCompleted()
        {
            return module.SurveyCompleted();
        }
    }

}
