using System;

namespace Renlaza.Common.Entities
{
    /// <summary>
    /// A file store (AFS) server.
    /// </summary>
    [Serializable]
    public class AFSInfo
    {
        public int Id { get; set; }
        public string Url { get; set; }
        public string Path { get; set; }
        public bool IsDefault { get; set; }
    }

    /// <summary>
    /// A file in the file store.
    /// </summary>
    [Serializable]
    public class AFSFileInfo
    {
        public string Name { get; set; }
        public long Size { get; set; }
        public DateTime Date { get; set; }
    }
}
