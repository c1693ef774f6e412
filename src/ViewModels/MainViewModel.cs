/*
 * Runs one sync session from the main window. The user picks a mode and a database file or folder
 * and enters a code. Start then fetches FTP settings for that code, builds the matching SyncBase
 * and runs its Sync on a long-running task. IsRunning gates every command through the RelayCommand
 * predicates, so selections are locked while a session runs. Stop cancels the shared
 * CancellationTokenSource, and SyncContinueTask reports any failures and clears IsRunning when the
 * task ends.
 */
using FluentFTP;
using MeetRegister.Core;
using MeetRegister.Core.Exceptions;
using MeetRegister.Data;
using MeetRegister.Data.Repositories;
using MeetRegister.Monitoring;
using MeetRegister.ViewModels.Commands;
using MeetRegister.ViewModels.Utilities;
using Ookii.Dialogs.Wpf;
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using static MeetRegister.Data.Repositories.ProviderFactory;

namespace MeetRegister.ViewModels
{
    internal class MainViewModel : ModelBase
    {
        /// <summary>
        /// A single HttpClient per view model, reused for every configuration request.
        /// </summary>
        private readonly HttpClient _client;
        private readonly INotificator _notificator;
        private readonly IOService _oService;

        private string _code;
        private string _databasePath;
        private string _folderToUploadPath;
        private bool _isRunning;
        /// <summary>
        /// The active sync, kept in a field so SetWaitingSignal can reach it while the background
        /// task runs.
        /// </summary>
        private SyncBase _sync;
        private SynchronizationMode _syncMode;
        /// <summary>
        /// Replaced on every Start; Stop and the running sync task share it.
        /// </summary>
        private CancellationTokenSource _tokenSource;

        public string Code
        {
            get => _code;
            set => SetProperty(ref _code, value);
        }

        public string DatabasePath
        {
            get => _databasePath;
            set => SetProperty(ref _databasePath, value);
        }

        public string FolderToUploadPath
        {
            get => _folderToUploadPath;
            set => SetProperty(ref _folderToUploadPath, value);
        }

        public bool IsRunning
        {
            get => _isRunning;
            set => SetProperty(ref _isRunning, value);
        }

        public SynchronizationMode SyncMode
        {
            get => _syncMode;
            set => SetProperty(ref _syncMode, value);
        }

        public ICommand SelectDatabaseCommand { get; set; }
        public ICommand SelectFolderCommand { get; set; }
        public ICommand SetSynchronizationModeCommand { get; set; }
        public ICommand StartCommand { get; set; }
        public ICommand StopCommand { get; set; }
        public ICommand SetWaitingSignalCommand { get; set; }

        /// <summary>
        /// Chains to the parameterless constructor, which builds the services and commands, and
        /// then stores the notifier that every message goes through.
        /// </summary>
        public MainViewModel(INotificator notificator) : this()
        {
            _notificator = notificator;
        }

        public MainViewModel()
        {
            _oService = new OService();
            _client = new HttpClient();

            // The selection commands are enabled only while idle, and Stop and the waiting signal
            // only while a session runs.
            SelectDatabaseCommand = new RelayCommand(SelectDatabase, x => !IsRunning);
            SelectFolderCommand = new RelayCommand(SelectFolder, x => !IsRunning);
            StartCommand = new RelayCommand(Start, CanStart);
            StopCommand = new RelayCommand(Stop, x => IsRunning);
            SetSynchronizationModeCommand = new RelayCommand(SetSynchronizationMode, x => !IsRunning);
            SetWaitingSignalCommand = new RelayCommand(SetWaitingSignal, x => IsRunning);
        }

        private void SetWaitingSignal(object obj)
        {
            _notificator.Notify("[Space Bar Pressed] - Upload process will start immediately.", Types.NotificationType.Warning);
            // The null check covers a signal that arrives before any sync object has been built.
            _sync?.SkipWaitingSignal();
        }

        /// <summary>
        /// After reporting a non-success HTTP status, returns null. Network failures and JSON parse
        /// errors propagate to the caller as exceptions.
        /// </summary>
        internal async Task<SyncParameters> RequestConfiguration(string endPoint)
        {
            var response = await _client.GetAsync(endPoint);

            if (!response.IsSuccessStatusCode)
            {
                _notificator.Notify("Bad response received from the endpoint.", Types.NotificationType.Error);
                return null;
            }

            var jsonResponse = await response.Content.ReadAsStringAsync();
            var syncParams = Newtonsoft.Json.JsonConvert.DeserializeObject<SyncParameters>(jsonResponse);

            return syncParams;
        }

        private bool CanStart(object obj)
        {
            if (IsRunning) return false;

            // Each mode needs a code plus its own source. For example, Database mode with a code
            // but an empty DatabasePath keeps Start disabled.
            switch (SyncMode)
            {
                case SynchronizationMode.Database:
                    return !string.IsNullOrEmpty(Code) && !string.IsNullOrEmpty(DatabasePath);
                case SynchronizationMode.Folder:
                    return !string.IsNullOrEmpty(Code) && !string.IsNullOrEmpty(FolderToUploadPath);
                default:
                    return false;
            }
        }

        private DatabaseEngine DetectDatabaseEngine(string dbFilename)
        {
            string extension = Path.GetExtension(dbFilename);
            // A .db extension in any case counts as SQLite. Everything else is treated as Access.
            return string.Equals(extension, ".db", StringComparison.OrdinalIgnoreCase) ? DatabaseEngine.SQLite : DatabaseEngine.Access;
        }

        private async Task<SyncParameters> GetSyncParameters()
        {
            _notificator.Notify("Requesting configuration from the server...", Types.NotificationType.Information);

            // The code is appended as typed: for a code of ABC the URL is the configured endpoint
            // followed by ?code=ABC.
            string endpoint = Properties.Settings.Default.RequestEndpoint + "?code=" + Code;

            var syncParameters = await RequestConfiguration(endpoint);

            // A null result, an empty name or a name containing "Not Found" all mean the code was
            // not recognised; the exception ends Start through its catch block.
            if (syncParameters == null || string.IsNullOrEmpty(syncParameters.Name) || syncParameters.Name.Contains("Not Found"))
            {
                throw new RequestConfigurationException("A problem occurred retrieving the folder information.");
            }

            _notificator.Notify("Account retrieved: " + syncParameters.Name, Types.NotificationType.Information);

            return syncParameters;
        }

        private void SelectDatabase(object obj)
        {
            string file = _oService.LoadFile("Access Database (*.accdb, *.mdb)|*.accdb;*.mdb|SQLite Database (*.db)|*.db");

            // A cancelled dialog returns null and keeps the previous path.
            if (file is null) return;
            DatabasePath = file;
        }

        private void SelectFolder(object obj)
        {
            var folderBrowser = new VistaFolderBrowserDialog
            {
                RootFolder = Environment.SpecialFolder.Personal
            };

            var result = folderBrowser.ShowDialog();

            // A false result from the dialog keeps the previously chosen folder.
            if (!result.Value) return;

            FolderToUploadPath = folderBrowser.SelectedPath;
        }

        private void SetSynchronizationMode(object obj)
        {
            // The command parameter must be a SynchronizationMode value; a mode not listed below
            // leaves SyncMode unchanged.
            var mode = (SynchronizationMode)obj;

            switch (mode)
            {
                case SynchronizationMode.Database:
                    SyncMode = SynchronizationMode.Database;
                    break;
                case SynchronizationMode.Folder:
                    SyncMode = SynchronizationMode.Folder;
                    break;
            }
        }

        private async void Start(object obj)
        {
            try
            {
                // IsRunning is set before the first await, so the commands lock as soon as Start
                // begins.
                IsRunning = true;
                _tokenSource = new CancellationTokenSource();

                await CoreUtilities.WaitUntilConnection(_notificator);

                // Any failure to get usable settings throws here and is reported by the catch
                // block below.
                var syncParameters = await GetSyncParameters();

                // Under a debugger the server's interval is replaced with ten seconds so cycles come
                // quickly.
                if (Debugger.IsAttached) syncParameters.UploadInterval = 10;

                // The FTP client is built only from the server's settings and is handed to
                // whichever sync object is created.
                var ftpClient = new FtpClient(syncParameters.FTPServer, syncParameters.FTPPort, syncParameters.FTPUsername, syncParameters.FTPPassword);

                FolderObserver folderObserver = null;

                // A folder observer is created whenever a folder has been chosen, even in Database
                // mode, where only the Access sync receives it.
                if (!string.IsNullOrEmpty(FolderToUploadPath))
                {
                    folderObserver = new FolderObserver();
                    folderObserver.Configure(FolderToUploadPath);
                }

                switch (SyncMode)
                {
                    case SynchronizationMode.Database:

                        // Detect database engine
                        if (DetectDatabaseEngine(DatabasePath) == DatabaseEngine.SQLite)
                            _sync = CreateSqliteSync(ftpClient, DatabasePath, syncParameters, _tokenSource.Token, _notificator);
                        else
                            _sync = CreateAccessSync(ftpClient, DatabasePath, folderObserver, syncParameters, _notificator);
                        break;

                    case SynchronizationMode.Folder:
                        _sync = new FolderSync(ftpClient, folderObserver, syncParameters, _notificator);
                        break;
                }

                // Sync blocks on a dedicated thread. Start returns once the task is scheduled, so
                // IsRunning stays true until the continuation runs. The task is not awaited, so
                // its errors surface only through SyncContinueTask.
                Task.Factory.StartNew(_ =>
                {
                    _sync.Sync(_tokenSource.Token);
                }, TaskCreationOptions.LongRunning).ContinueWith(SyncContinueTask);
            }
            catch (Exception ex)
            {
                // Failures before the task is scheduled, such as configuration errors, are
                // reported here and unlock the commands.
                _notificator.Notify("Program issue: " + ex.Message, Types.NotificationType.Error);
                IsRunning = false;
            }
        }

        private void SyncContinueTask(Task task)
        {
            // Faults from Sync arrive wrapped in an AggregateException, and each inner message is
            // reported on its own line.
            if (task.IsFaulted)
            {
                // Write exceptions, if any
                foreach (var ex in task.Exception.InnerExceptions)
                    _notificator.Notify(ex.Message, Types.NotificationType.Error);
            }

            // The continuation has no condition, so it runs after success, fault or cancellation
            // alike.
            IsRunning = false;
        }

        /// <summary>
        /// Builds the SQLite sync from two connection managers on the same file. One serves the
        /// repository that uploads, and the other serves the table monitor watching Splits and
        /// Race.
        /// </summary>
        private SyncBase CreateSqliteSync(FluentFTP.FtpClient client, string database, SyncParameters syncParameters,
            CancellationToken cancellationToken, INotificator notificator)
        {
            // We need two connections, because are two distinct processes running at the same time
            IConnectionManager connectionManager1 = new SqliteConnectionManager("Data Source=" + database + ";Version=3;");
            IConnectionManager connectionManager2 = new SqliteConnectionManager("Data Source=" + database + ";Version=3;");

            var monitoring = new TableMonitoring(new SqliteRepository(connectionManager2));
            monitoring.WatchTable("Splits");
            monitoring.WatchTable("Race");

            var sync = new SQLiteSync(client, new SqliteRepository(connectionManager1), SyncTableNamesDataSource.SqliteTables,
                monitoring, syncParameters, notificator);

            return sync;
        }

        /// <summary>
        /// The Access counterpart of CreateSqliteSync. Its monitor watches Entry, Entrymulti and
        /// Relay, and it also receives the folder observer, which is null when no folder was
        /// chosen.
        /// </summary>
        private SyncBase CreateAccessSync(FluentFTP.FtpClient client, string database, FolderObserver folderObserver, SyncParameters syncParameters,
            INotificator notificator)
        {
            IConnectionManager connectionManager1 = new AccessConnectionManager("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + database + ";Jet OLEDB:Database Password=DATABASE_PASSWORD");
            IConnectionManager connectionManager2 = new AccessConnectionManager("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + database + ";Jet OLEDB:Database Password=DATABASE_PASSWORD");

            var monitoring = new TableMonitoring(new AccessRepository(connectionManager2));
            monitoring.WatchTable("Entry");
            monitoring.WatchTable("Entrymulti");
            monitoring.WatchTable("Relay");

            var sync = new AccessSync(client, new AccessRepository(connectionManager1), SyncTableNamesDataSource.AccessTables, folderObserver,
               monitoring, syncParameters, notificator);

            return sync;
        }

        private void Stop(object obj)
        {
            // A second Stop while cancellation is pending is ignored, so the warning appears once
            // per session.
            if (_tokenSource.IsCancellationRequested) return;
            _notificator.Notify("Request process cancellation.", Types.NotificationType.Warning);
            // Cancel only signals the token; IsRunning stays true until Sync returns and the
            // continuation clears it.
            _tokenSource.Cancel();
        }
    }
}
