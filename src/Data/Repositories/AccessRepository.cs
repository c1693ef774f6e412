/*
 * Reads whole tables through an OLE DB connection supplied by the connection manager, returning
 * either a DataTable or CSV text with one header line and one line per row. All three methods
 * build the same bracket-quoted select-all query, and none of them disposes the connection, whose
 * lifetime stays with the manager.
 */
using Dapper;
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace MeetRegister.Data.Repositories
{
	internal class AccessRepository(IConnectionManager connectionManager) : IRepository
	{
		private readonly IConnectionManager _connectionManager = connectionManager;

		public DataTable Get(string tableName)
		{
			// The cast throws InvalidCastException if the manager returns a connection of another
			// type.
			OleDbConnection connection = (OleDbConnection)_connectionManager.GetConnection();

			// Doubling each ] keeps a name such as a]b inside one bracketed identifier as [a]]b],
			// and a null name gives [].
			string query = $"select * from [{tableName?.Replace("]", "]]")}];";

			DataTable dataTable = new(tableName);

			using OleDbDataAdapter dataAdapter = new(query, connection);

			// Fill opens the connection itself if it is closed and closes it again afterwards, and
			// it leaves an already open connection open.
			dataAdapter.Fill(dataTable);

			return dataTable;
		}

		/// <summary>
		/// Builds CSV with a header row taken from the column names. A value that holds a comma, a
		/// double quote or a line break is quoted, so it stays one field.
		/// </summary>
		public string TableToCSV(string tableName)
		{
			OleDbConnection connection = (OleDbConnection)_connectionManager.GetConnection();

			string query = $"select * from [{tableName?.Replace("]", "]]")}];";

			using IDataReader reader = connection.ExecuteReader(query);

			StringBuilder csvBuilder = new();

			string[] columNames = new string[reader.FieldCount];

			for (int i = 0; i < reader.FieldCount; i++) columNames[i] = reader.GetName(i);

			csvBuilder.AppendLine(string.Join(",", columNames));

			// If the table has no rows, this loop never runs and the result is the header line
			// alone.
			while (reader.Read())
			{
				string[] tempRow = new string[reader.FieldCount];

				for (int i = 0; i < reader.FieldCount; i++)
				{
					// Convert.ToString turns DBNull into an empty string, so null columns become
					// empty fields.
					tempRow[i] = CsvField.Quote(Convert.ToString(reader[i]));
				}

				csvBuilder.AppendLine(string.Join(",", tempRow));
			}

			return csvBuilder.ToString();
		}

		public async Task<string> TableToCSVAsync(string tableName)
		{
			OleDbConnection connection = (OleDbConnection)await _connectionManager.GetConnectionAsync();

			string query = $"select * from [{tableName?.Replace("]", "]]")}];";

			using DbDataReader reader = await connection.ExecuteReaderAsync(query);

			StringBuilder csvBuilder = new();

			string[] columNames = reader.GetColumnSchema().Select(e => e.ColumnName).ToArray();

			csvBuilder.AppendLine(string.Join(",", columNames));

			while (await reader.ReadAsync())
			{
				string[] tempRow = new string[reader.FieldCount];

				for (int i = 0; i < reader.FieldCount; i++)
				{
					tempRow[i] = CsvField.Quote(Convert.ToString(reader[i]));
				}

				csvBuilder.AppendLine(string.Join(",", tempRow));
			}

			return csvBuilder.ToString();
		}
	}
}
