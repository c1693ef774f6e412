using System.Data.Common;
using System.Data.SQLite;
using System.Threading.Tasks;

namespace MeetRegister.Data
{
    /// <summary>
    /// Using this class, users can get their database connection using async awaitable code.
    /// Client responsibilities:
    /// - Wrap usages of DbConnection getconnection calls within using scope
    /// - Initialize connection management class once for each db
    /// </summary>
    internal class SqliteConnectionManager : IConnectionManager
    {
        /// <summary>
        /// Keeps one SQLite connection per manager and hands out the same instance on each call.
        /// </summary>
        private readonly string _connectionString;
        private SQLiteConnection _connection;

        public SqliteConnectionManager(string connectionString)
        {
            _connectionString = connectionString;
        }

        public DbConnection GetConnection()
        {
            // Only a missing or Broken connection is recreated; a Closed one is returned unopened.
            if (_connection == null || 
                _connection.State == System.Data.ConnectionState.Broken)
            {
                _connection = new SQLiteConnection(_connectionString);
                // Open can throw, for example when the database file cannot be reached. The new
                // connection is already stored at that point.
                _connection.Open();                                             // this could error
            }
            return _connection;
        }

        public async Task<DbConnection> GetConnectionAsync()
        {
            if (_connection == null ||
                _connection.State == System.Data.ConnectionState.Broken)
            {
                _connection = new SQLiteConnection(_connectionString);
                await _connection.OpenAsync();
            }
            return _connection;
        }
    }
}
