using System.Collections.Specialized;
using System.Web;

namespace Renlaza.GALVARA.Web.Console.App_Code
{
    /// <summary>
    /// Parameters of a page's address, sent encrypted (Encryption) as ?q=….
    /// </summary>
    public class QueryString
    {
        private const string Key = "q";

        private readonly NameValueCollection values;

        public QueryString()
        {
            values = HttpUtility.ParseQueryString("");
        }

        private QueryString(NameValueCollection values)
        {
            this.values = values;
        }

        /// <summary>
        /// The parameters of the current request, or null when it has none.
        /// </summary>
        public static QueryString FromCurrent()
        {
            string q = HttpContext.Current.Request.QueryString[Key];
            return string.IsNullOrEmpty(q) ? null : new QueryString(Encryption.DecryptQueryString(q));
        }

        public string GetValue(string key)
        {
            return values[key];
        }

        public void Add(string key, string value)
        {
            values.Add(key, value);
        }

        /// <summary>
        /// "?q=" and the encrypted parameters, to append to a page's address.
        /// </summary>
        public override string ToString()
        {
            return "?" + Key + "=" + HttpUtility.UrlEncode(Encryption.EncryptQueryString(values));
        }
    }
}
