/*
 * Runs the Access synchronization job the way MainViewModel.CreateAccessSync assembles it, against
 * the shared FTP server, and judges progress only by the messages Session records. It builds a
 * SQLite file with every Access table, watches Entry, Entrymulti and Relay, and runs
 * AccessSync.Sync on a worker task. The test then forces a first upload with SkipWaitingSignal,
 * checks that an inserted Entry row causes a second upload, and checks that a change made while an
 * upload is being retried is still sent. Finally it cancels the token and waits for the job to
 * end.
 */
using FluentFTP;
using MeetRegister.Core;
using MeetRegister.Data;
using MeetRegister.Data.Repositories;
using MeetRegister.Monitoring;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace MeetRegister.Tests
{
    /// <summary>
    /// The Access job, wired as MainViewModel.CreateAccessSync wires it; the Jet provider exists on
    /// Windows only, so the project's SqliteRepository stands behind IRepository.
    /// </summary>
    [Collection("servers")]
    public class AccessSyncTests
    {
        private readonly Servers _servers;

        public AccessSyncTests(Servers servers)
        {
            _servers = servers;
        }

        [Fact]
        public void AccessTablesAndThePickedFolderAreUploaded()
        {
            string db = Path.Combine(Temp.Folder(), "meet.db");
            // Each table gets one row whose Name is the table's own name, so every CSV in the zip
            // has content.
            foreach (var table in SyncTableNamesDataSource.AccessTables)
                Temp.AddTable(db, table, new[] { ("ID", "INTEGER"), ("Name", "TEXT") }, new { ID = 1, Name = table });
            string folder = Temp.MeetFolder();
            // The account's FTP folder has to exist before the first upload can succeed.
            Directory.CreateDirectory(Path.Combine(_servers.FtpRoot, "access"));

            var session = new Session("ACCESS", SynchronizationMode.Database);
            var folderObserver = new FolderObserver();
            folderObserver.Configure(folder);
            // The monitor and the job each get their own repository and connection manager over
            // the same file.
            var monitoring = new TableMonitoring(new SqliteRepository(new SqliteConnectionManager("Data Source=" + db + ";Version=3;")));
            monitoring.WatchTable("Entry");
            monitoring.WatchTable("Entrymulti");
            monitoring.WatchTable("Relay");
            var sync = new AccessSync(new FtpClient("127.0.0.1", _servers.FtpPort, Servers.User, Servers.Password),
                new SqliteRepository(new SqliteConnectionManager("Data Source=" + db + ";Version=3;")), SyncTableNamesDataSource.AccessTables,
                folderObserver, monitoring, _servers.Parameters("/access"), session.Notificator);
            using var cancellation = new CancellationTokenSource();
            // Sync keeps running until the token is cancelled, so it runs on a pool thread while
            // the test polls the log.
            var running = Task.Run(() => sync.Sync(cancellation.Token));

            session.WaitFor("Waiting for changes.");
            // The first upload here comes from skipping the wait, not from a table change.
            sync.SkipWaitingSignal();
            session.WaitFor(Temp.Success);
            string zip = _servers.FtpFile("access", "csv.zip");
            // Expected entries are one CSV per Access table plus the two files from MeetFolder,
            // sorted ordinally as Temp.Entries returns them.
            Assert.Equal(SyncTableNamesDataSource.AccessTables.Select(t => t + ".csv").Concat(new[] { "heats/100m.txt", "meet.txt" }).OrderBy(n => n, StringComparer.Ordinal),
                Temp.Entries(zip));
            Assert.True(File.Exists(_servers.FtpFile("access", "timezone.txt")));

            // Removing the zip lets the later Read prove that the file was uploaded again.
            File.Delete(zip);
            // The monitor's first pass may absorb an inserted row into its snapshot. Rows with IDs
            // 2 to 20 are therefore added, each followed by a wait of up to 5 seconds, until a
            // second success is logged.
            for (int id = 2; session.Count(Temp.Success) == 1 && id <= 20; id++)
            {
                Temp.Insert(db, "Entry", new { ID = id, Name = "late entry" });
                Temp.WaitFor(() => session.Count(Temp.Success) > 1, 5);
            }
            session.WaitFor(Temp.Success, 2);
            Assert.Contains("late entry", Temp.Read(zip, "Entry.csv"));

            _servers.ChangeDuringARetriedUpload(session, "access", "Entry", name =>
                Temp.Insert(db, "Entry", new { ID = 100, Name = name }));
            Assert.Contains("during upload", Temp.Read(zip, "Entry.csv"));

            cancellation.Cancel();
            // Cancelling must end Sync within 90 seconds, and the log must then report the end.
            Assert.True(running.Wait(TimeSpan.FromSeconds(90)));
            session.WaitFor("Synchronization terminated.");
        }
    }
}
