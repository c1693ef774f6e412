/*
 * Hands out database connections, either directly or through an awaitable task.
 */
using System.Data.Common;
using System.Threading.Tasks;

namespace MeetRegister.Data
{
    internal interface IConnectionManager
    {
        DbConnection GetConnection();
        Task<DbConnection> GetConnectionAsync();
        
    }
}
