using System.Collections.Generic;
using Renlaza.GALVARA.Common.Entities;

namespace Renlaza.GALVARA.Common.Interfaces
{
    /// <summary>
    /// Remote administration of one station through its agent.
    /// </summary>
    public interface IAdministrator
    {
        int CloseSession(string sesionId);

        List<InfoConnection> ConnectionsList();

        int CreateRegistryKey(string key);

        int CreateOrModifyRegistryValue(int htype, string key, string name, string value);

        int DeleteRegistryKey(string key);

        int DeleteRegistryValue(string key, string name);

        int KillProcess(string name);

        int PauseService(string serviceName);

        int ContinueService(string serviceName);

        List<InfoProcess> ProcessList();

        List<InfoRegistryKey> RegistryKeyList(string key);

        List<InfoRegistryValue> RegistryValuesList(string key);

        List<InfoService> ServicesList();

        List<InfoSession> SessionsList();

        int StartService(string serviceName);

        int StopService(string serviceName);

        int RenameRegistryKey(string key, string path, string newpath);

        int RenameRegistryValue(string key, string name, string newname);

        int InventoryWithOutFileScan();

        int InventoryWithFileScan();

        int FirstInventory();

        int GetSurvey(string url);

        int SynchronizeSystemClock();

        int ExecuteCommand(string command);

        int LoadRemVision();

        int SendTextMessage(string message);

        int DeleteFilesByExtension(string ext);

        int DeleteFile(string file);

        int GetFile(string file);

        int StartChat(string message);

        int StopServicesAsset(string service);

        int StartServicesAsset(string service);

        int RemovePrinter(string printer);

        int RemoveSharedResources(string resource);

        int RestartWorkstation();

        int ShutdownWorkstation();

        int UninstallSoftware(string software);

        void WakeOnLan(InfoStationRA info);

        List<InfoDrive> DriveList();

        List<InfoDirectory> DirectoryListExpand(string path);

        List<InfoDirectory> DirectoryListChange(string path);

        bool SendMail(InfoSendMail infoSendMail);

        void DisconnectSocket();

        /// <summary>
        /// 1 when the agent answers, else 0.
        /// </summary>
        int AgentIsOnline();

        int ComunicatorIsOnline();

        /// <summary>
        /// 2 when the agent confirms the transfer, else 1.
        /// </summary>
        int TransferFile(string sourceFilename, string sourcePathName, string targetPathName);

        /// <summary>
        /// 2 when the agent confirms the folder, else 1.
        /// </summary>
        int CreateDirectory(string directoryToCreate);

        int SurveyCompleted();
    }
}
