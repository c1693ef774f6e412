/*
 * Runs each synchronization mode through MainViewModel's commands against the shared servers and
 * checks the files the FTP folder receives. Database mode on a SQLite file uploads csv.zip,
 * timezone.txt and time.txt after a Splits change or the waiting signal. It survives a retried
 * upload and also accepts an upper-case extension. Folder mode uploads event.zip and stops once
 * the folder is quiet. An unknown code or a failing endpoint must end in a logged program issue.
 * An upload is retried until its FTP folder appears. Each test uses its own account code and FTP
 * folder.
 */
using MeetRegister.Core;
using MeetRegister.Data;
using MeetRegister.Data.Entities.Sqlite;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace MeetRegister.Tests
{
    /// <summary>The jobs as the window runs them: code, mode and path, then Start, Space and Stop.</summary>
    [Collection("servers")]
    public class SyncJobTests
    {
        private readonly Servers _servers;

        public SyncJobTests(Servers servers)
        {
            _servers = servers;
        }

        private static void Start(Session session)
        {
            // Checking CanExecute first makes a missing code or path fail here instead of later as
            // a timeout.
            Assert.True(session.ViewModel.StartCommand.CanExecute(null));
            session.ViewModel.StartCommand.Execute(null);
        }

        private static void Stop(Session session)
        {
            session.ViewModel.StopCommand.Execute(null);
            // Stop waits for both the log line and IsRunning to turn false, so the session can be
            // started again.
            session.WaitFor("Synchronization terminated.");
            Assert.True(Temp.WaitFor(() => !session.ViewModel.IsRunning));
        }

        /// <summary>
        /// Maps entity property types to SQLite column types. Any other type, such as int, falls
        /// through to INTEGER.
        /// </summary>
        private static string SqlType(Type type) =>
            type == typeof(DateTime) ? "DATETIME" : type == typeof(string) ? "TEXT" : type == typeof(bool) ? "BIT" : type == typeof(decimal) ? "DECIMAL" : "INTEGER";

        [Fact]
        public void SqliteDatabaseUploadsTheTablesWhenSplitsChanges()
        {
            string db = Path.Combine(Temp.Folder(), "meet.db");
            // Creates one table per entity, named from its TableAttribute, with columns taken from
            // its properties and one default-constructed row.
            foreach (var type in new[] { typeof(Athlete2), typeof(DivisionResults), typeof(Race), typeof(SQLiteDivisions), typeof(Splits), typeof(TeamResults), typeof(Teams) })
                Temp.AddTable(db, type.GetCustomAttribute<TableAttribute>().Name,
                    type.GetProperties().Select(p => (p.Name, SqlType(p.PropertyType))), Activator.CreateInstance(type));
            Directory.CreateDirectory(Path.Combine(_servers.FtpRoot, "sqlite"));

            var session = new Session("SQLITE", SynchronizationMode.Database);
            session.ViewModel.DatabasePath = db;
            Start(session);
            session.WaitFor("Waiting for changes.");

            // The monitor's first pass only takes a snapshot, so a row may land in it: add rows
            // until one is seen as a change.
            for (int id = 1; session.Count(Temp.Success) == 0 && id <= 20; id++)
            {
                Temp.Insert(db, "Splits", new Splits { ID = id, AthleteID = 7, SplitDateTime = new DateTime(2024, 3, 5, 14, 7, 9, 123), SplitDescription = "Finish, lane 2" });
                Temp.WaitFor(() => session.Count(Temp.Success) > 0, 5);
            }
            session.WaitFor(Temp.Success);

            string zip = _servers.FtpFile("sqlite", "csv.zip");
            Assert.True(File.Exists(_servers.FtpFile("sqlite", "timezone.txt")));
            Assert.True(long.Parse(File.ReadAllText(_servers.FtpFile("sqlite", "time.txt"))) > 0);
            Assert.Equal(SyncTableNamesDataSource.SqliteTables.Select(t => t + ".csv").OrderBy(n => n, StringComparer.Ordinal), Temp.Entries(zip));
            // Shows the CSV format: the time is written with slashes in the date and a colon
            // before the milliseconds, and a description containing a comma is quoted as one
            // field.
            Assert.Contains(",7,2024/03/05 14:07:09:123,\"Finish, lane 2\",", Temp.Read(zip, "Splits.csv"));

            // Removing the zip lets the next assertion prove that the signal caused a new upload.
            File.Delete(zip);
            int uploads = session.Count(Temp.Success);
            Assert.True(session.ViewModel.SetWaitingSignalCommand.CanExecute(null));
            // Setting the waiting signal starts an upload without any table change.
            session.ViewModel.SetWaitingSignalCommand.Execute(null);
            session.WaitFor(Temp.Success, uploads + 1);
            Assert.True(File.Exists(zip));

            _servers.ChangeDuringARetriedUpload(session, "sqlite", "Splits", description =>
                Temp.Insert(db, "Splits", new Splits { ID = 100, AthleteID = 8, SplitDescription = description }));
            Assert.Contains(",during upload,", Temp.Read(zip, "Splits.csv"));

            Stop(session);
            // After Stop, Start is enabled again, so the same session can run with a new path.
            Assert.True(session.ViewModel.StartCommand.CanExecute(null));

            // An upper-case extension is SQLite too.
            string upper = Path.Combine(Temp.Folder(), "MEET.DB");
            File.Copy(db, upper);
            session.ViewModel.DatabasePath = upper;
            uploads = session.Count(Temp.Success);
            // The previous wait messages are counted, so the wait below targets the new run's
            // message.
            int waits = session.Count("Waiting for changes.");
            Start(session);
            session.WaitFor("Waiting for changes.", waits + 1);
            session.ViewModel.SetWaitingSignalCommand.Execute(null);
            session.WaitFor(Temp.Success, uploads + 1);
            Stop(session);
        }

        [Fact]
        public void FolderIsUploadedUnderEventWhenItChanges()
        {
            string folder = Temp.MeetFolder();
            Directory.CreateDirectory(Path.Combine(_servers.FtpRoot, "folder"));

            var session = new Session("FOLDER", SynchronizationMode.Folder);
            session.ViewModel.FolderToUploadPath = folder;
            Start(session);
            session.WaitFor(Temp.Success);

            string zip = _servers.FtpFile("folder", "event.zip");
            Assert.True(File.Exists(_servers.FtpFile("folder", "timezone.txt")));
            Assert.True(File.Exists(_servers.FtpFile("folder", "time.txt")));
            // Folder contents are zipped under an "event/" prefix that keeps subfolder paths.
            Assert.Equal(new[] { "event/heats/100m.txt", "event/meet.txt" }, Temp.Entries(zip));

            File.Delete(zip);
            // A new file in the folder counts as a change and causes a second upload.
            File.WriteAllText(Path.Combine(folder, "results.txt"), "results");
            session.WaitFor(Temp.Success, 2);
            Assert.Contains("event/results.txt", Temp.Entries(zip));

            // Let late events of the new file pass, then nothing more is uploaded without a change.
            session.WaitFor("Waiting 1 second(s).", session.Count("Waiting 1 second(s).") + 2);
            File.Delete(zip);
            int uploads = session.Count(Temp.Success);
            // Three more intervals with no new success and no new zip show that the quiet folder
            // is not uploaded again.
            session.WaitFor("Waiting 1 second(s).", session.Count("Waiting 1 second(s).") + 3);
            Assert.Equal(uploads, session.Count(Temp.Success));
            Assert.False(File.Exists(zip));

            Stop(session);
        }

        [Fact]
        public void UnknownCodeOrFailingServerEndsInAProgramIssue()
        {
            // UNKNOWN has no entry in the accounts file, so the folder information cannot be
            // retrieved.
            var session = new Session("UNKNOWN", SynchronizationMode.Folder);
            session.ViewModel.FolderToUploadPath = Temp.Folder();
            Start(session);
            session.WaitFor("Program issue: A problem occurred retrieving the folder information.");
            Assert.True(session.ViewModel.StartCommand.CanExecute(null));

            string endpoint = Properties.Settings.Default.RequestEndpoint;
            // Pointing the job at missing.php makes the server answer badly. Exactly one "Bad
            // response" line shows that the unknown-code run did not log it.
            Properties.Settings.Default["RequestEndpoint"] = endpoint.Replace("permission.php", "missing.php");
            try
            {
                Start(session);
                session.WaitFor("Program issue: A problem occurred retrieving the folder information.", 2);
                Assert.Equal(1, session.Count("Bad response received from the endpoint."));
                Assert.True(session.ViewModel.StartCommand.CanExecute(null));
            }
            finally
            {
                // Restored in finally, because the setting is process-wide and later tests in the
                // collection depend on it.
                Properties.Settings.Default["RequestEndpoint"] = endpoint;
            }
        }

        [Fact]
        public void UploadIsRetriedUntilTheFtpFolderExists()
        {
            // The "late" FTP folder is not created at first, so each upload attempt fails and is
            // retried.
            var session = new Session("LATE", SynchronizationMode.Folder);
            session.ViewModel.FolderToUploadPath = Temp.MeetFolder();
            Start(session);
            session.WaitFor("There was a issue connecting to the server.");
            Assert.Equal(0, session.Count(Temp.Success));

            // Creating the folder lets the next retry succeed with all three files.
            Directory.CreateDirectory(Path.Combine(_servers.FtpRoot, "late"));
            session.WaitFor(Temp.Success);
            foreach (var file in new[] { "timezone.txt", "time.txt", "event.zip" })
                Assert.True(File.Exists(_servers.FtpFile("late", file)), file + " was not uploaded");

            Stop(session);
        }
    }
}
