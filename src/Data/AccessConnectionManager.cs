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
        /// One connection is reused across calls and is only replaced when it is null, Closed or
        /// Broken.
        /// </summary>
        private readonly string _connectionString;
        private OleDbConnection _connection;

        public AccessConnectionManager(string connectionString)
        {
            _connectionString = connectionString;
        }

        public DbConnection GetConnection()
        {
            // A Closed connection, such as one a caller disposed, is replaced by a new open one.
            if (_connection == null ||
                _connection.State == System.Data.ConnectionState.Closed ||
                _connection.State == System.Data.ConnectionState.Broken)
            {
                _connection = new OleDbConnection(_connectionString);
                _connection.Open();
            }
            return _connection;
        }

        public async Task<DbConnection> GetConnectionAsync()
        {
            if (_connection == null ||
                _connection.State == System.Data.ConnectionState.Closed ||
                _connection.State == System.Data.ConnectionState.Broken)
            {
                _connection = new OleDbConnection(_connectionString);
                await _connection.OpenAsync();
            }
            return _connection;
        }
    }
}
