using System.Data.Common;
using System.Data.OleDb;
using System.Threading.Tasks;

namespace MeetRegister.Data
{
    /// <summary>
    /// Using this class, users can get their database connection using async awaitable code.
    /// Client responsibilities:
    /// - Wrap usages of DbConnection getconnection calls within using scope
    /// - Initialize connection management class once for each db
    /// </summary>
    internal class AccessConnectionManager : IConnectionManager
    {
        /// <summary>
        /// One connection is reused across calls and is only replaced when it is null or Broken.
        /// </summary>
        private readonly string _connectionString;
        private OleDbConnection _connection;

        public AccessConnectionManager(string connectionString)
        {
            _connectionString = connectionString;
        }

        public DbConnection GetConnection()
        {
            // A Closed connection is not reopened here and is returned as it is.
            if (_connection == null ||
                _connection.State == System.Data.ConnectionState.Broken)
            {
                _connection = new OleDbConnection(_connectionString);
                _connection.Open();
            }
            // The same instance is returned every time, so a caller disposing it in a using block
            // leaves the next caller with a closed connection.
            return _connection;
        }

        public async Task<DbConnection> GetConnectionAsync()
        {
            if (_connection == null ||
                _connection.State == System.Data.ConnectionState.Broken)
            {
                _connection = new OleDbConnection(_connectionString);
                await _connection.OpenAsync();
            }
            return _connection;
        }
    }
}
