using System;
using System.Collections.Generic;
using Renlaza.Common.Entities;
using Renlaza.Common.Interfaces;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Common.Interfaces;
using Renlaza.GALVARA.Common.Objects.Interfaces;
using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// Rules of the AFS module (IAFS) over the database.
    /// </summary>
    public class AFS : IAFS
    {
        private readonly Database db;

        public AFS(Database db)
        {
            this.db = db;
        }

        #region IAFS
        public void Add(AFSInfo fileServer)
        {
            throw new NotImplementedException();
        }

        public bool DefaultServer(string url)
        {
            throw new NotImplementedException();
        }

        public bool Delete(int idAFS)
        {
            throw new NotImplementedException();
        }

        public List<AFSInfo> List()
        {
            throw new NotImplementedException();
        }

        public List<string> ListFiles(string path)
        {
            throw new NotImplementedException();
        }

        public List<string> ListFiles(string server, string path)
        {
            throw new NotImplementedException();
        }

        public bool Update(AFSInfo fileServer)
        {
            throw new NotImplementedException();
        }

        public AFSInfo Get(int id)
        {
            throw new NotImplementedException();
        }

        public bool DeleteFile(string server, string path)
        {
            throw new NotImplementedException();
        }

        public bool DeleteFile(string path)
        {
            throw new NotImplementedException();
        }

        public bool UploadFile(string server, string path, string remotePath)
        {
            throw new NotImplementedException();
        }

        public bool UploadFile(string path, string remotePath)
        {
            throw new NotImplementedException();
        }

        public List<AFSFileInfo> ListFilesInfo(string server, string path)
        {
            throw new NotImplementedException();
        }

        public List<AFSFileInfo> ListFilesInfo(string path)
        {
            throw new NotImplementedException();
        }

        public bool ValidateAFSFileSize(int size)
        {
            throw new NotImplementedException();
        }

        public string GetDefaultServer()
        {
            throw new NotImplementedException();
        }

        public int GetMaxSixe()
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
