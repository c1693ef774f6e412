/*
 * Reads SQLite tables for the IRepository contract: Get fills a DataTable through a data adapter,
 * and the two CSV methods walk rows with a data reader into a StringBuilder. Each call takes a
 * connection from the injected connection manager and casts it to SQLiteConnection, so the manager
 * must hand out SQLite connections or the cast throws. Table names are bracket-quoted after
 * EscapeIdentifier doubles any closing bracket.
 */
using Dapper;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace MeetRegister.Data.Repositories
{
    internal class SqliteRepository : IRepository
    {
        private readonly IConnectionManager _connectionManager;

        public SqliteRepository(IConnectionManager connectionManager)
        {
            _connectionManager = connectionManager;
        }

        /// <summary>
        /// Doubling each ] keeps the name inside the brackets the callers add, e.g. a]b becomes
        /// [a]]b]; null turns into an empty name.
        /// </summary>
        private static string EscapeIdentifier(string name)
        {
            return (name ?? string.Empty).Replace("]", "]]");
        }

        public DataTable Get(string tableName)
        {
            SQLiteConnection connection = (SQLiteConnection)_connectionManager.GetConnection();
            string sql = "select * from [" + EscapeIdentifier(tableName) + "];";
            DataTable dataTable = new DataTable(tableName);

            // Fill opens the connection if it is closed and closes it again afterwards, leaving an
            // already open connection open.
            using (SQLiteDataAdapter sqliteDataAdapter = new SQLiteDataAdapter(sql, connection))
            {
                sqliteDataAdapter.Fill(dataTable);
                return dataTable;
            }
        }

        /// <summary>
        /// Builds CSV with a header row of column names, then one line per row, values joined by
        /// commas; a value that holds a comma, a double quote or a line break is quoted.
        /// </summary>
        public string TableToCSV(string tableName)
        {
            SQLiteConnection connection = (SQLiteConnection)_connectionManager.GetConnection();
            string sql = "select * from [" + EscapeIdentifier(tableName) + "];";

            using IDataReader reader = connection.ExecuteReader(sql);

            StringBuilder csvBuilder = new StringBuilder();

            // Header names are joined as they are, without CsvField.Quote.
            string[] columNames = new string[reader.FieldCount];
            for (int i = 0; i < reader.FieldCount; i++)
                columNames[i] = reader.GetName(i);

            csvBuilder.AppendLine(string.Join(",", columNames));

            while (reader.Read())
            {
                string[] tempRow = new string[reader.FieldCount];

                for (int i = 0; i < reader.FieldCount; i++)
                {
                    Type colType = reader.GetFieldType(i);

                    // DateTime values bypass CsvField.Quote and use a fixed pattern; in .NET
                    // custom formats / and : become the current culture's date and time
                    // separators, and a null gives an empty field.
                    if (colType == typeof(DateTime))
                    {
                        tempRow[i] = reader.IsDBNull(i) ? "" : reader.GetDateTime(i).ToString("yyyy/MM/dd HH:mm:ss:fff");
                    }
                    else
                    {
                        // A DBNull value converts to an empty string before quoting.
                        tempRow[i] = CsvField.Quote(Convert.ToString(reader[i]));
                    }
                }
                csvBuilder.AppendLine(string.Join(",", tempRow));
            }
            return csvBuilder.ToString();
        }

        public async Task<string> TableToCSVAsync(string tableName)
        {
            var connection = (SQLiteConnection)await _connectionManager.GetConnectionAsync();
            string query = "select * from [" + EscapeIdentifier(tableName) + "];";
            using var reader = (SQLiteDataReader)await connection.ExecuteReaderAsync(query);

            var csvBuilder = new StringBuilder();

            // Header names come from the reader's column schema, in column order.
            string[] columNames = reader.GetColumnSchema().Select(e => e.ColumnName).ToArray();
            csvBuilder.AppendLine(string.Join(",", columNames));
            
            while (await reader.ReadAsync())
            {
                string[] tempRow = new string[reader.FieldCount];

                for (int i = 0; i < reader.FieldCount; i++)
                {
                    // Unlike TableToCSV, DateTime columns get no fixed pattern here;
                    // Convert.ToString formats them in the current culture.
                    tempRow[i] = CsvField.Quote(Convert.ToString(reader[i]));
                }
                csvBuilder.AppendLine(string.Join(",", tempRow));
            }
            return csvBuilder.ToString();
        }
    }
}
