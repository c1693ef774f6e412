/*
 * Reads a named table as a DataTable or as CSV text, the latter also asynchronously.
 */
using System.Data;
using System.Threading.Tasks;

namespace MeetRegister.Data.Repositories
{
    internal interface IRepository
    {
        DataTable Get(string tableName);

        string TableToCSV(string tableName);

        Task<string> TableToCSVAsync(string tableName);

        
    }
}
