using System.Collections.Generic;
using Renlaza.Common.Entities;

namespace Renlaza.Common.Interfaces
{
    /// <summary>
    /// The file store (AFS): its servers and their files.
    /// </summary>
    public interface IAFS
    {
        void Add(AFSInfo fileServer);

        bool DefaultServer(string url);

        bool Delete(int idAFS);

        List<AFSInfo> List();

        List<string> ListFiles(string path);

        List<string> ListFiles(string server, string path);

        bool Update(AFSInfo fileServer);

        AFSInfo Get(int id);

        bool DeleteFile(string server, string path);

        bool DeleteFile(string path);

        bool UploadFile(string server, string path, string remotePath);

        bool UploadFile(string path, string remotePath);

        List<AFSFileInfo> ListFilesInfo(string server, string path);

        List<AFSFileInfo> ListFilesInfo(string path);

        /// <summary>
        /// True when a file of the given size is within the store's limit.
        /// </summary>
        bool ValidateAFSFileSize(int size);

        string GetDefaultServer();

        int GetMaxSixe();
    }
}
