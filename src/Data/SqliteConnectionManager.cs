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
        /// Keeps one SQLite connection per manager and hands out the same instance on each call,
        /// until it is closed or broken.
        /// </summary>
        private readonly string _connectionString;
        private SQLiteConnection _connection;

        public SqliteConnectionManager(string connectionString)
        {
            _connectionString = connectionString;
        }

        public DbConnection GetConnection()
        {
            // A missing, Closed or Broken connection is recreated and opened.
            if (_connection == null || 
                _connection.State == System.Data.ConnectionState.Closed ||
                _connection.State == System.Data.ConnectionState.Broken)
            {
                _connection = new SQLiteConnection(_connectionString);
                // A disposed SQLite connection throws on State, so disposing it drops it here.
                _connection.Disposed += (sender, e) => { if (sender == _connection) _connection = null; };
                // Open can throw, for example when the database file cannot be reached. The new
                // connection is then stored Closed, so the next call tries again.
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
                _connection = new SQLiteConnection(_connectionString);
                // A disposed SQLite connection throws on State, so disposing it drops it here.
                _connection.Disposed += (sender, e) => { if (sender == _connection) _connection = null; };
                await _connection.OpenAsync();
            }
            return _connection;
        }
    }
}
