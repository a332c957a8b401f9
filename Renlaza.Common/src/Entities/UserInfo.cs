using System;

namespace Renlaza.Common.Entities
{
    /// <summary>
    /// The signed-in user (kept in Session["User"]).
    /// </summary>
    [Serializable]
    public class UserInfo
    {
        public int Id { get; set; }

        /// <summary>
        /// Sign-in name.
        /// </summary>
        public string Login { get; set; }

        /// <summary>
        /// Full name.
        /// </summary>
        public string Name { get; set; }

        public string Language { get; set; }

        public int ProfileId { get; set; }
    }
}
