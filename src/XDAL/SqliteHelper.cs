/*
 * Owns all database access. Open builds a connection from ConnectionString and opens it. The first
 * time a connection string is seen, Open also runs the embedded schema script that creates the
 * tables and seed rows. Execute and Query each open their own connection and build a command that
 * binds every public property of a parameters object as $Name. Both dispose the reader, command
 * and connection before returning. Query turns each row into a new T by matching column names to
 * property names.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace XImagingXhandler.XDAL
{
    /// <summary>
    /// The one place that opens a database connection. The first open of a connection string in
    /// this process runs the embedded schema.sql (tables and seed rows).
    /// </summary>
    public static class SqliteHelper
    {
        /// <summary>
        /// Every Open reads this value. Changing it sends later calls to another database, and a
        /// string not seen before runs the schema script again.
        /// </summary>
        public static string ConnectionString { get; set; } = "Data Source=xhandler.db";

        /// <summary>
        /// Holds the connection strings already prepared in this process, compared by exact text.
        /// Entries are never removed, so each distinct string is prepared once unless its script
        /// fails.
        /// </summary>
        private static readonly HashSet<string> preparedConnectionStrings = new HashSet<string>();

        public static SqliteConnection Open()
        {
            SqliteConnection connection = new SqliteConnection(ConnectionString);
            connection.Open();
            // The lock covers the lookup, the script and the Add. Two threads opening the same new
            // string at once therefore cannot both run the script.
            lock (preparedConnectionStrings)
            {
                if (!preparedConnectionStrings.Contains(connection.ConnectionString))
                {
                    // The resource name must match the embedded file. GetManifestResourceStream
                    // returns null for an unknown name, and the StreamReader constructor then
                    // throws.
                    using (Stream stream = typeof(SqliteHelper).Assembly.GetManifestResourceStream("XCoreBLL.XDAL.schema.sql"))
                    using (StreamReader reader = new StreamReader(stream))
                    using (SqliteCommand command = new SqliteCommand(reader.ReadToEnd(), connection))
                    {
                        command.ExecuteNonQuery();
                    }
                    // This is reached only after the script succeeded. If ExecuteNonQuery throws,
                    // the string stays unmarked and the next Open tries the script again.
                    preparedConnectionStrings.Add(connection.ConnectionString);
                }
            }
            // The caller owns the open connection and must dispose it, as Execute and Query do
            // with using.
            return connection;
        }

        /// <summary>
        /// Runs a write; every public property of parameters is bound as $name. Returns the rows
        /// affected.
        /// </summary>
        public static int Execute(string sql, object parameters)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = CreateCommand(connection, sql, parameters))
            {
                // Returns the rows affected. For example, an UPDATE whose WHERE matches no id
                // returns 0.
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs a query and fills one T a row, each column into the property of the same name.
        /// </summary>
        public static ObservableCollection<T> Query<T>(string sql, object parameters) where T : new()
        {
            // An empty collection, never null, is returned when the query yields no rows.
            ObservableCollection<T> rows = new ObservableCollection<T>();
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = CreateCommand(connection, sql, parameters))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    T row = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // GetProperty matches the column name case-sensitively against public
                        // instance properties. A column with no matching property is skipped, and
                        // so is a NULL value. A skipped property keeps its default: null for
                        // strings and 0 for ints.
                        PropertyInfo property = typeof(T).GetProperty(reader.GetName(i));
                        if (property == null || reader.IsDBNull(i))
                        {
                            continue;
                        }
                        // SQLite integers are read as long. Convert.ChangeType narrows them, so a
                        // stored 1 becomes int 1 for user_status, and a value beyond int range
                        // throws OverflowException. DateTime columns go through GetDateTime, which
                        // parses the stored value.
                        object value = property.PropertyType == typeof(DateTime)
                            ? reader.GetDateTime(i)
                            : Convert.ChangeType(reader.GetValue(i), property.PropertyType, CultureInfo.InvariantCulture);
                        property.SetValue(row, value);
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }

        private static SqliteCommand CreateCommand(SqliteConnection connection, string sql, object parameters)
        {
            SqliteCommand command = new SqliteCommand(sql, connection);
            // parameters must not be null, because GetType is called on it; pass new { } for no
            // parameters. Every public property is bound, whether or not the SQL uses it.
            foreach (PropertyInfo property in parameters.GetType().GetProperties())
            {
                // A null property is bound as DBNull, which is what lets the "$id IS NULL" tests
                // in the duplicate queries work.
                command.Parameters.AddWithValue("$" + property.Name, property.GetValue(parameters) ?? DBNull.Value);
            }
            return command;
        }
    }
}
