using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Renlaza.Common.Entities
{
    /// <summary>
    /// One condition of a search form: a field, an operator (LIKE, = or BETWEEN) and a value,
    /// with the texts the form shows for them.
    /// </summary>
    [Serializable]
    public class SearchCondition
    {
        #region Constructors

        public SearchCondition()
        {
        }

        /// <param name="operatorValue">LIKE, = or BETWEEN.</param>
        /// <param name="fieldName">The field as TABLE.COLUMN (or COLUMN).</param>
        /// <param name="valueText">The value as shown.</param>
        /// <param name="operatorText">The operator as shown.</param>
        /// <param name="fieldText">The field as shown.</param>
        /// <param name="sqlValue">The value as the form gives it for the query (possibly quoted).</param>
        public SearchCondition(string operatorValue, string fieldName, string valueText, string operatorText, string fieldText, string sqlValue)
        {
            Operator = operatorValue;
            FieldName = fieldName;
            ValueText = valueText;
            OperatorText = operatorText;
            FieldText = fieldText;
            Value = sqlValue;
        }

        #endregion

        #region Properties

        public string Operator { get; set; }
        public string FieldName { get; set; }
        public string Value { get; set; }
        public string OperatorText { get; set; }
        public string FieldText { get; set; }
        public string ValueText { get; set; }

        #endregion

        #region Static Methods

        /// <summary>
        /// Reads the conditions of a filter given in the URL: "FIELD=value" pairs separated by ';'
        /// (the pages turn the URL's ':' into '='). Each becomes an "=" condition.
        /// </summary>
        public static List<SearchCondition> CreateSearchConditions(string filter)
        {
            List<SearchCondition> list = new List<SearchCondition>();
            foreach (string pair in filter.Split(';'))
            {
                Match match = Regex.Match(pair, @"^\s*([A-Za-z_][\w.]*)\s*=\s*(.*?)\s*$");
                if (match.Success && match.Groups[2].Value != "")
                {
                    string field = match.Groups[1].Value, value = match.Groups[2].Value;
                    list.Add(new SearchCondition("=", field, value, "=", field, value));
                }
            }
            return list;
        }

        /// <summary>
        /// The conditions of both lists, first then second.
        /// </summary>
        public static List<SearchCondition> AddConditions(List<SearchCondition> first, List<SearchCondition> second)
        {
            List<SearchCondition> list = new List<SearchCondition>(first);
            list.AddRange(second);
            return list;
        }

        /// <summary>
        /// The conditions as an SQL fragment joined by AND, ready to follow "AND ": text is compared
        /// without regard to case, LIKE matches anywhere in the field, BETWEEN takes "a AND b" (or
        /// "a,b"). Values become quoted SQL literals; conditions without a field are skipped, and no
        /// condition at all gives "1 = 1".
        /// </summary>
        public static string GetFilterQueryList(List<SearchCondition> conditions)
        {
            StringBuilder sql = new StringBuilder();
            foreach (SearchCondition condition in conditions)
            {
                if (condition == null || condition.FieldName == null || !Regex.IsMatch(condition.FieldName, @"^[A-Za-z_][\w.]*$"))
                    continue;
                if (sql.Length > 0)
                    sql.Append(" AND ");
                string field = "UPPER(CAST(" + condition.FieldName + " AS VARCHAR))";
                string value = Unquote(condition.Value);
                switch ((condition.Operator ?? "=").Trim().ToUpper())
                {
                    case "LIKE":
                        sql.Append(field + " LIKE UPPER(" + Literal("%" + value + "%") + ")");
                        break;
                    case "BETWEEN":
                        string[] range = Regex.Split(value, @"\s+AND\s+|,", RegexOptions.IgnoreCase);
                        sql.Append(condition.FieldName + " BETWEEN " + Literal(Unquote(range[0].Trim())) + " AND "
                            + Literal(Unquote(range[range.Length - 1].Trim())));
                        break;
                    default:
                        sql.Append(field + " = UPPER(" + Literal(value) + ")");
                        break;
                }
            }
            return sql.Length > 0 ? sql.ToString() : "1 = 1";
        }

        /// <summary>
        /// The plain text of a value that the form may have quoted already ('x' with '' for ').
        /// </summary>
        private static string Unquote(string value)
        {
            value = value ?? "";
            if (value.Length >= 2 && value.StartsWith("'") && value.EndsWith("'"))
                value = value.Substring(1, value.Length - 2);
            return value.Replace("''", "'");
        }

        /// <summary>
        /// The text as an SQL string literal.
        /// </summary>
        private static string Literal(string text)
        {
            return "'" + text.Replace("'", "''") + "'";
        }

        #endregion
    }
}
