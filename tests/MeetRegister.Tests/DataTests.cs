/*
 * Checks two rules of the data layer. SqliteConnectionManager must hand back an open connection,
 * synchronously and asynchronously, after a caller has disposed the previous one. Two Splits with
 * equal ID, time and description must count as one element of a HashSet.
 */
using MeetRegister.Data;
using MeetRegister.Data.Entities.Sqlite;
using System;
using System.Collections.Generic;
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
            // The caller disposes the connection here, which is what the next GetConnection call
            // must recover from.
            using (manager.GetConnection()) { }
            Assert.Equal(ConnectionState.Open, manager.GetConnection().State);
            using (await manager.GetConnectionAsync()) { }
            Assert.Equal(ConnectionState.Open, (await manager.GetConnectionAsync()).State);
        }

        [Fact]
        public void EqualSplitsAreOneInASet()
        {
            var time = new DateTime(2024, 3, 5, 14, 7, 9);
            Assert.Single(new HashSet<Splits> { new Splits { ID = 1, SplitDateTime = time, SplitDescription = "Finish" }, new Splits { ID = 1, SplitDateTime = time, SplitDescription = "Finish" } });
        }
    }
}
