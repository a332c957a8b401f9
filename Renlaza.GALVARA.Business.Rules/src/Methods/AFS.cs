using System;
using System.Collections.Generic;
using System.IO;
using Renlaza.Common.Entities;
using Renlaza.Common.Interfaces;
using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// Rules of the AFS module (IAFS) over the database.
    /// </summary>
    public class AFS : Module, IAFS
    {
        private const int DefaultSetting = 300;

        private const int MaxSizeSetting = 301;

        private static readonly string Select = "select id, url, path, url = (select value from setting where id = " + DefaultSetting + ") as isdefault from afs_server";

        public AFS(Database db) : base(db)
        {
        }

        #region IAFS
        /// <summary>
        /// Registers a file store: the URL that serves it and its folder.
        /// </summary>
        public void Add(AFSInfo fileServer)
        {
            db.Execute("insert into afs_server (url, path) values (@p0, @p1)", fileServer.Url, fileServer.Path);
            if (fileServer.IsDefault)
            {
                DefaultServer(fileServer.Url);
            }
        }

        /// <summary>
        /// Makes the registered store of that URL the default (setting 300).
        /// </summary>
        public bool DefaultServer(string url)
        {
            return db.Execute("update setting set value = @p0 where id = " + DefaultSetting + " and exists (select 1 from afs_server where url = @p0)", url) > 0;
        }

        public bool Delete(int idAFS)
        {
            return db.Execute("delete from afs_server where id = @p0", idAFS) > 0;
        }

        public List<AFSInfo> List()
        {
            return db.List<AFSInfo>(Select + " order by id");
        }

        public List<string> ListFiles(string path)
        {
            return ListFiles(GetDefaultServer(), path);
        }

        /// <summary>
        /// The names of the files in a folder of the store (none when the folder does not exist).
        /// </summary>
        public List<string> ListFiles(string server, string path)
        {
            return ListFilesInfo(server, path).ConvertAll(file => file.Name);
        }

        public bool Update(AFSInfo fileServer)
        {
            bool updated = db.Execute("update afs_server set url = @p1, path = @p2 where id = @p0", fileServer.Id, fileServer.Url, fileServer.Path) > 0;
            if (updated && fileServer.IsDefault)
            {
                DefaultServer(fileServer.Url);
            }
            return updated;
        }

        public AFSInfo Get(int id)
        {
            return db.Get<AFSInfo>(Select + " where id = @p0", id);
        }

        public bool DeleteFile(string server, string path)
        {
            string file = Path.Combine(Folder(server), Local(path));
            if (!File.Exists(file))
            {
                return false;
            }
            File.Delete(file);
            return true;
        }

        public bool DeleteFile(string path)
        {
            return DeleteFile(GetDefaultServer(), path);
        }

        /// <summary>
        /// Copies the local file at path into the folder remotePath of the store, under its own name.
        /// </summary>
        public bool UploadFile(string server, string path, string remotePath)
        {
            path = Local(path);
            if (!File.Exists(path))
            {
                return false;
            }
            string folder = Path.Combine(Folder(server), Local(remotePath));
            Directory.CreateDirectory(folder);
            File.Copy(path, Path.Combine(folder, Path.GetFileName(path)), true);
            return true;
        }

        public bool UploadFile(string path, string remotePath)
        {
            return UploadFile(GetDefaultServer(), path, remotePath);
        }

        public List<AFSFileInfo> ListFilesInfo(string server, string path)
        {
            var folder = new DirectoryInfo(Path.Combine(Folder(server), Local(path)));
            var files = new List<AFSFileInfo>();
            if (folder.Exists)
            {
                foreach (FileInfo file in folder.GetFiles())
                {
                    files.Add(new AFSFileInfo { Name = file.Name, Size = file.Length, Date = file.LastWriteTime });
                }
            }
            files.Sort((a, b) => string.CompareOrdinal(a.Name, b.Name));
            return files;
        }

        public List<AFSFileInfo> ListFilesInfo(string path)
        {
            return ListFilesInfo(GetDefaultServer(), path);
        }

        /// <summary>
        /// True when a file of that many bytes is within the store's limit (setting 301).
        /// </summary>
        public bool ValidateAFSFileSize(int size)
        {
            return size <= GetMaxSixe();
        }

        /// <summary>
        /// The URL of the default store (setting 300).
        /// </summary>
        public string GetDefaultServer()
        {
            return new Setting(db).Get(DefaultSetting).Value;
        }

        /// <summary>
        /// The largest file the store takes, in bytes (setting 301).
        /// </summary>
        public int GetMaxSixe()
        {
            return int.Parse(new Setting(db).Get(MaxSizeSetting).Value);
        }
        #endregion

        /// <summary>
        /// The folder of the store that the URL serves.
        /// </summary>
        private string Folder(string server)
        {
            AFSInfo store = db.Get<AFSInfo>(Select + " where url = @p0", server);
            if (store == null)
            {
                throw new ArgumentException("No file store is registered at " + server);
            }
            return store.Path;
        }

        /// <summary>
        /// A path as this system writes it (the pages build some with backslashes).
        /// </summary>
        private static string Local(string path)
        {
            return Path.DirectorySeparatorChar == '/' ? (path ?? "").Replace('\\', '/') : path ?? "";
        }
    }
}
