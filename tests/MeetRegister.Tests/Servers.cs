/*
 * Starts two python3 processes on loopback ports that were free when chosen: a pyftpdlib FTP
 * server and stubs/config_server.py. It then points the program's settings at them. xUnit shares
 * one instance across the "servers" collection, and Dispose kills both processes. Session wraps a
 * MainViewModel whose Notificator records each message, and tests wait on those messages by
 * polling Count. Temp supplies throwaway folders, timed polling, zip readers and raw SQLite table
 * setup.
 */
using Dapper;
using MeetRegister.Core;
using MeetRegister.ViewModels;
using MeetRegister.ViewModels.Utilities;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace MeetRegister.Tests
{
    /// <summary>
    /// A pyftpdlib FTP server and the configuration server stand-in, both on free loopback ports,
    /// with the program's settings pointed at them. One account a test, each with its own folder.
    /// </summary>
    public sealed class Servers : IDisposable
    {
        /// <summary>
        /// Every account uses this one FTP login, so accounts differ only in their FTP folder.
        /// </summary>
        public const string User = "meet", Password = "secret";
        /// <summary>
        /// The FTP server serves this fresh folder, which lets FtpFile map an account folder and
        /// file name to a local path.
        /// </summary>
        public readonly string FtpRoot = Temp.Folder();
        public readonly int FtpPort = FreePort();
        private readonly List<Process> _processes = new();

        public Servers()
        {
            // Walks up from the build output folder until it reaches the folder that holds
            // stubs/config_server.py.
            string root = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "config_server.py"))) root = Path.GetDirectoryName(root);

            string accounts = Path.Combine(Temp.Folder(), "accounts.json");
            // Maps each upper-case code (SQLITE, FOLDER, LATE) to parameters whose FTP folder is
            // the lower-case code, for example "/sqlite". Any other code, such as UNKNOWN, has no
            // entry.
            File.WriteAllText(accounts, Newtonsoft.Json.JsonConvert.SerializeObject(new[] { "sqlite", "folder", "late" }.ToDictionary(
                code => code.ToUpperInvariant(), code => Parameters("/" + code))));

            int configPort = FreePort();
            // pyftpdlib flags: -i is the interface, -p the port, -w grants write access, -d the
            // served folder, -u and -P the login.
            Start($"-m pyftpdlib -i 127.0.0.1 -p {FtpPort} -w -d \"{FtpRoot}\" -u {User} -P {Password}", FtpPort);
            Start($"\"{Path.Combine(root, "stubs", "config_server.py")}\" {configPort} \"{accounts}\"", configPort);
            // These settings are process-wide, so every job in the test run reaches these two
            // servers.
            Properties.Settings.Default["RequestEndpoint"] = $"http://127.0.0.1:{configPort}/permission.php/";
            Properties.Settings.Default["ConnectionCheckUrl"] = $"http://127.0.0.1:{configPort}/generate_204";
        }

        /// <summary>
        /// UploadInterval 1 is what makes jobs log "Waiting 1 second(s)." between passes.
        /// </summary>
        public SyncParameters Parameters(string folder) => new SyncParameters
        {
            Name = "Meet " + folder, UploadInterval = 1, FTPServer = "127.0.0.1", FTPPort = FtpPort,
            FTPUsername = User, FTPPassword = Password, FTPFolder = folder
        };

        public string FtpFile(string folder, string file) => Path.Combine(FtpRoot, folder, file);

        /// <summary>
        /// Takes the account's FTP folder away, makes a change, then another while the first one's
        /// upload retries, and gives the folder back; waits until both have been uploaded.
        /// </summary>
        internal void ChangeDuringARetriedUpload(Session session, string folder, string table, Action<string> change)
        {
            // Deleting the folder makes the next upload fail, and the job logs the retry message.
            Directory.Delete(Path.Combine(FtpRoot, folder), true);
            string detected = "Changes detected in table: " + table, retry = "There was a issue connecting to the server.";
            // The counts are taken first, so each later wait targets messages newer than the ones
            // earlier steps logged.
            int changes = session.Count(detected), retries = session.Count(retry), uploads = session.Count(Temp.Success);
            change("first");
            // One more retry proves the first change's upload is failing before the second change
            // is made.
            session.WaitFor(retry, retries + 1);
            change("during upload");
            // Two new detections are expected: the first change and the one made during the retry.
            session.WaitFor(detected, changes + 2);
            Directory.CreateDirectory(Path.Combine(FtpRoot, folder));
            session.WaitFor(Temp.Success, uploads + 2);
        }

        private void Start(string arguments, int port)
        {
            // stderr is redirected and drained asynchronously by a handler that drops each line,
            // so the child cannot block on a full pipe.
            _processes.Add(Process.Start(new ProcessStartInfo("/usr/bin/python3", arguments) { RedirectStandardError = true }));
            _processes[^1].ErrorDataReceived += (s, e) => { };
            _processes[^1].BeginErrorReadLine();
            // The server counts as ready once a TCP connection to its port succeeds, polled for up
            // to the 90 second default.
            Assert.True(Temp.WaitFor(() =>
            {
                try { using var client = new TcpClient("127.0.0.1", port); return true; }
                catch (SocketException) { return false; }
            }), "server did not start: " + arguments);
        }

        private static int FreePort()
        {
            // Binding to port 0 lets the operating system pick a free port, and stopping the
            // listener frees it for the server.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            foreach (var process in _processes) process.Kill();
        }
    }

    [CollectionDefinition("servers")]
    public class ServersCollection : ICollectionFixture<Servers> { }

    /// <summary>MainViewModel as the window joins it, with the log kept for the test.</summary>
    internal sealed class Session
    {
        /// <summary>
        /// Guarded by a lock, because jobs report messages from their own threads while the test
        /// reads the log.
        /// </summary>
        private readonly List<string> _log = new();
        public readonly INotificator Notificator;
        public readonly MainViewModel ViewModel;

        public Session(string code, SynchronizationMode mode)
        {
            Notificator = new Notificator((message, type) => { lock (_log) _log.Add(message); });
            ViewModel = new MainViewModel(Notificator) { Code = code };
            // The code is set before the mode, as a user would enter them in the window.
            ViewModel.SetSynchronizationModeCommand.Execute(mode);
        }

        public int Count(string text)
        {
            // Counts lines that contain the text anywhere, so a fragment matches longer messages.
            lock (_log) return _log.Count(line => line.Contains(text));
        }

        public void WaitFor(string text, int count = 1) =>
            Assert.True(Temp.WaitFor(() => Count(text) >= count), $"not logged {count} time(s): {text}\n{string.Join("\n", _log)}");
    }

    internal static class Temp
    {
        public const string Success = "Data transfer completed successfully.";

        /// <summary>
        /// Each call creates a new, empty folder named from a GUID with its hyphens removed.
        /// </summary>
        public static string Folder() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "meetregister-" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>A folder holding meet.txt and heats/100m.txt.</summary>
        public static string MeetFolder()
        {
            string folder = Folder();
            Directory.CreateDirectory(Path.Combine(folder, "heats"));
            File.WriteAllText(Path.Combine(folder, "heats", "100m.txt"), "lane 1");
            File.WriteAllText(Path.Combine(folder, "meet.txt"), "meet");
            return folder;
        }

        /// <summary>
        /// Returns false on timeout instead of throwing. Callers can then assert, or, like the
        /// insert loops, simply try again. The condition is checked every 100 ms.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 90)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > seconds) return false;
                Thread.Sleep(100);
            }
            return true;
        }

        public static string[] Entries(string zip)
        {
            using var archive = ZipFile.OpenRead(zip);
            // The ordinal sort lets the result be compared with an expected sequence in either
            // test.
            return archive.Entries.Select(e => e.FullName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        public static string Read(string zip, string entry)
        {
            using var archive = ZipFile.OpenRead(zip);
            using var reader = new StreamReader(archive.GetEntry(entry).Open());
            return reader.ReadToEnd();
        }

        public static SQLiteConnection Open(string db)
        {
            var connection = new SQLiteConnection("Data Source=" + db + ";Version=3;");
            connection.Open();
            return connection;
        }

        public static void AddTable(string db, string table, IEnumerable<(string Name, string Type)> columns, object row)
        {
            using var connection = Open(db);
            // Table and column names are bracket-quoted, so names like a table called Entry need
            // no escaping.
            connection.Execute($"create table [{table}] ({string.Join(", ", columns.Select(c => $"[{c.Name}] {c.Type}"))});");
            Insert(db, table, row);
        }

        /// <summary>Inserts the row's properties as the columns of the same names.</summary>
        public static void Insert(string db, string table, object row)
        {
            var names = row.GetType().GetProperties().Select(p => p.Name).ToArray();
            using var connection = Open(db);
            // Dapper binds each @name parameter to the property of the same name on row.
            connection.Execute($"insert into [{table}] ({string.Join(", ", names.Select(n => $"[{n}]"))}) values ({string.Join(", ", names.Select(n => "@" + n))});", row);
        }
    }
}
