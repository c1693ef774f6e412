using MeetRegister.Data;
using System.Data;
using System.IO;
using Xunit;

namespace MeetRegister.Tests
{
    public class DataTests
    {
        [Fact]
        public async System.Threading.Tasks.Task AConnectionDisposedByItsCallerIsOpenedAgain()
        {
            var manager = new SqliteConnectionManager("Data Source=" + Path.Combine(Temp.Folder(), "meet.db") + ";Version=3;");
            using (manager.GetConnection()) { }
            Assert.Equal(ConnectionState.Open, manager.GetConnection().State);
            using (await manager.GetConnectionAsync()) { }
            Assert.Equal(ConnectionState.Open, (await manager.GetConnectionAsync()).State);
        }
    }
}
