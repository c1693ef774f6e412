/*
 * Tests TableMonitoring's polling loop in two ways. A fake repository records the managed thread
 * of each poll, which shows that stopping and restarting leaves a single loop polling. A real
 * SQLite file, whose table appears only after monitoring starts, shows that a failing poll does
 * not stop later polls from raising TableModified.
 */
using MeetRegister.Data;
using MeetRegister.Data.Repositories;
using MeetRegister.Monitoring;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace MeetRegister.Tests
{
    public class TableMonitoringTests
    {
        /// <summary>Answers each poll with an empty table and notes the polling thread.</summary>
        private sealed class PollingThreads : IRepository
        {
            /// <summary>
            /// Written by the polling loop and read by the test, so access goes through a lock on
            /// the list.
            /// </summary>
            public readonly List<int> Threads = new();

            public DataTable Get(string tableName)
            {
                lock (Threads) Threads.Add(Environment.CurrentManagedThreadId);
                return new DataTable(tableName);
            }

            public int Count(Func<int, bool> thread)
            {
                lock (Threads) return Threads.Count(thread);
            }

            public string TableToCSV(string tableName) => throw new NotSupportedException();

            public Task<string> TableToCSVAsync(string tableName) => throw new NotSupportedException();
        }

        [Fact]
        public void RestartingToWatchAnotherTableLeavesOneLoopPolling()
        {
            var polls = new PollingThreads();
            var monitoring = new TableMonitoring(polls);
            monitoring.WatchTable("Splits");
            monitoring.StartMonitoring(1);
            Assert.True(Temp.WaitFor(() => polls.Count(_ => true) > 0));
            // The first recorded thread identifies the first loop's polls.
            int first = polls.Threads[0];

            monitoring.StopMonitoring();
            monitoring.WatchTable("Race");
            // Counted after StopMonitoring, so only polls the old loop makes afterwards are
            // compared below.
            int before = polls.Count(thread => thread == first);
            monitoring.StartMonitoring(1);
            // Polls are counted as coming from any thread other than the first, since later polls
            // may not all run on one thread.
            Assert.True(Temp.WaitFor(() => polls.Count(thread => thread != first) >= 6));
            monitoring.StopMonitoring();

            // The stopped loop ends after the pass it was sleeping before.
            Assert.True(polls.Count(thread => thread == first) - before <= 1);
        }

        [Fact]
        public void AFailedPollDoesNotEndMonitoring()
        {
            string db = Path.Combine(Temp.Folder(), "meet.db");
            // SQLite creates the file on its first open, so the file's existence shows that the
            // first poll has run.
            var monitoring = new TableMonitoring(new SqliteRepository(new SqliteConnectionManager("Data Source=" + db + ";Version=3;")));
            int changes = 0;
            monitoring.TableModified += table => changes++;
            monitoring.WatchTable("Entry");
            monitoring.StartMonitoring(1);

            // The first poll creates the file and fails, as the table is not there yet.
            Assert.True(Temp.WaitFor(() => File.Exists(db)));
            Temp.AddTable(db, "Entry", new[] { ("ID", "INTEGER") }, new { ID = 1 });
            // The first successful poll may only take a snapshot, so rows with IDs 2 to 20 are
            // added until a change is reported.
            for (int id = 2; changes == 0 && id <= 20; id++)
            {
                Temp.Insert(db, "Entry", new { ID = id });
                Temp.WaitFor(() => changes > 0, 5);
            }
            monitoring.StopMonitoring();
            Assert.True(changes > 0);
        }
    }
}
