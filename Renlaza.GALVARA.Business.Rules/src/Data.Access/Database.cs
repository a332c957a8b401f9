using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using Npgsql;

namespace Renlaza.GALVARA.Data.Access
{
    /// <summary>
    /// Runs SQL against the PostgreSQL database of one object factory entry. Values always go as
    /// parameters: @p0, @p1 … in the order given. Rows map to entities by column name = property name
    /// (case-insensitive); columns without a property are skipped.
    /// </summary>
    public class Database
    {
        /// <summary>
        /// Name of the file that holds the object factories (ObjectFactories/ObjectFactory, keyed by ServerLocation).
        /// </summary>
        public const string ConfigurationFile = "GALVARA.Business.Facade.xml";

        private readonly string connectionString;

        /// <summary>
        /// Database of the object factory entry <paramref name="name"/> (null or empty: the default entry).
        /// </summary>
        public Database(string name)
        {
            var document = new XmlDocument();
            document.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile));
            var root = document.DocumentElement;
            if (string.IsNullOrEmpty(name))
            {
                name = root.GetAttribute("default");
            }
            foreach (XmlElement entry in root.GetElementsByTagName("ObjectFactory"))
            {
                if (entry.GetAttribute("ServerLocation") == name)
                {
                    connectionString = entry.GetAttribute("ConnectionString");
                }
            }
            if (connectionString == null)
            {
                throw new ArgumentException("No object factory named " + name + " in " + ConfigurationFile);
            }
        }

        /// <summary>
        /// Database of the default object factory entry.
        /// </summary>
        public Database() : this(null)
        {
        }

        /// <summary>
        /// Rows of a query as entities.
        /// </summary>
        public List<T> List<T>(string sql, params object[] values) where T : new()
        {
            var list = new List<T>();
            Run(sql, values, command =>
            {
                using (var reader = command.ExecuteReader())
                {
                    var properties = new PropertyInfo[reader.FieldCount];
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        properties[i] = typeof(T).GetProperty(reader.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    }
                    while (reader.Read())
                    {
                        var item = new T();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            if (properties[i] != null && properties[i].CanWrite && !reader.IsDBNull(i))
                            {
                                var type = Nullable.GetUnderlyingType(properties[i].PropertyType) ?? properties[i].PropertyType;
                                properties[i].SetValue(item, type.IsEnum ? Enum.ToObject(type, reader.GetValue(i)) : Convert.ChangeType(reader.GetValue(i), type), null);
                            }
                        }
                        list.Add(item);
                    }
                }
                return null;
            });
            return list;
        }

        /// <summary>
        /// First row of a query as an entity, or null.
        /// </summary>
        public T Get<T>(string sql, params object[] values) where T : class, new()
        {
            var list = List<T>(sql, values);
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// First column of the first row, or null.
        /// </summary>
        public object Scalar(string sql, params object[] values)
        {
            var value = Run(sql, values, command => command.ExecuteScalar());
            return value is DBNull ? null : value;
        }

        /// <summary>
        /// Runs a statement and returns the rows it touched.
        /// </summary>
        public int Execute(string sql, params object[] values)
        {
            return (int)Run(sql, values, command => command.ExecuteNonQuery());
        }

        private object Run(string sql, object[] values, Func<NpgsqlCommand, object> action)
        {
            using (var connection = new NpgsqlConnection(connectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                }
                connection.Open();
                return action(command);
            }
        }
    }
}
