/*
 * Runs a loop that blocks on a manual-reset event until a monitored table changes or
 * SkipWaitingSignal is called. Each pass exports every listed table to CSV inside a zip and adds
 * the observed folder when its change flag is set. It then passes UploadToServer a timezone file
 * (first pass only), a UTC millisecond timestamp and the zip, in that order. The TableModified
 * handler and SkipWaitingSignal set the shared event from outside the loop, and table monitoring
 * runs only while Sync does.
 */
using FluentFTP;
using MeetRegister.Data.Repositories;
using MeetRegister.Monitoring;
using MeetRegister.Types;
using MeetRegister.ViewModels.Utilities;
using MeetRegister.Zip;
using System;
using System.Collections.Generic;
using System.Threading;

namespace MeetRegister.Core
{
    internal class AccessSync : SyncBase
    {
        private readonly IFolderObserver _folderObserver;
        private readonly FtpClient _ftpClient;
        private readonly INotificator _notificator;
        private readonly IRepository _repository;
        private readonly SyncParameters _syncParameters;
        private readonly TableMonitoringBase _tableMonitoring;
        private readonly IEnumerable<string> _tablesToUpload;
        /// <summary>
        /// Starts unsignalled, so the first pass waits for a table change or a SkipWaitingSignal
        /// call. Several Set calls made before the loop resets the event merge into a single pass.
        /// </summary>
        private readonly ManualResetEventSlim _waitingSignal;
        /// <summary>
        /// Stays false until the timezone upload returns. The flag belongs to the instance, so a
        /// new AccessSync sends the timezone again.
        /// </summary>
        private bool _syncOnce;

        #region Public Operations

        /// <summary>
        /// Initializes the instance
        /// </summary>
        /// <param name="ftpClient">FTP client reference</param>
        /// <param name="repository">Reference to the repository object</param>
        /// <param name="folderObserver">Folder observer object</param>
        /// <param name="notificator">Notification object</param>
        /// <param name="tablesToUpload">List of tables that we trace modifications and upload</param>
        /// <param name="tableMonitoring">Database table monitoring object</param>
        /// <param name="syncParameters">Configuration parameters</param>
        public AccessSync(FtpClient ftpClient, 
            IRepository repository, 
            IEnumerable<string> tablesToUpload, 
            FolderObserver folderObserver, 
            TableMonitoringBase tableMonitoring,
            SyncParameters syncParameters, 
            INotificator notificator)
        {
            _waitingSignal = new ManualResetEventSlim(false);
            _folderObserver = folderObserver;
            _tablesToUpload = tablesToUpload;
            _ftpClient = ftpClient;
            _repository = repository;
            _syncParameters = syncParameters;
            _notificator = notificator;
            _tableMonitoring = tableMonitoring;
            tableMonitoring.TableModified += TableMonitoring_TableModified;
        }
        #endregion 

        #region Private methods

        internal override void SkipWaitingSignal()
        {
            _waitingSignal.Set();
        }

        internal override void Sync(CancellationToken token)
        {
            // Monitoring runs only while Sync runs. It is stopped however the loop ends.
            _tableMonitoring.StartMonitoring(_syncParameters.UploadInterval);
            try
            {
                // Cancellation is tested here only between passes. If the token is cancelled while
                // Wait is blocked, Wait throws OperationCanceledException, which leaves the loop
                // through the catch below.
                while (!token.IsCancellationRequested)
                {
                    //set a waiting event
                    _notificator.Notify("Waiting for changes.", NotificationType.Information);
                    // A new archive is built on every pass, so each upload holds every listed
                    // table, not just the ones that changed.
                    ZipFileCreator zip = new ZipFileCreator();
                    // wait for observer event
                    _waitingSignal.Wait(token);
                    // Reset before the tables are read, so a change signalled during this pass
                    // starts the next one.
                    _waitingSignal.Reset();

                    // convert to csv and add to a zip file
                    foreach (var tbl in _tablesToUpload)
                    {
                        string csv = _repository.TableToCSV(tbl);
                        zip.AddEntryFromString(csv, tbl + ".csv");
                    }
                    // folder changed
                    if (_folderObserver != null && _folderObserver.HasFolderChanged())
                    {
                        // The folder is checked only after a table change or a skip wakes the
                        // loop; folder edits alone never wake it. A newly built FolderObserver
                        // reports a change on its first check, so the first pass includes the
                        // folder.
                        _notificator.Notify("Changes have been detected on folder.", NotificationType.Warning);
                        zip.AddEntryFromFolder(_folderObserver.FolderPath(), null);
                    }
                    // The timestamp is taken after the tables are read. It is milliseconds since
                    // the Unix epoch in UTC, written as plain digits.
                    var lastTime = CreateTextFileInMemory(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString());
                    var zipBytes = zip.ToBytes();

                    // only sent once on startup
                    UploadTimeZone(token);
                    // timestamp from utc time
                    UploadToServer(lastTime, "time.txt", _ftpClient, _syncParameters, _notificator, token);
                    // final
                    UploadToServer(zipBytes, "csv.zip", _ftpClient, _syncParameters, _notificator, token);
                    _notificator.Notify("Data transfer completed successfully.", NotificationType.Success);
                }
            }
            catch(OperationCanceledException)
            {
                _notificator.Notify("Synchronizarion cancelled.", NotificationType.Error);
            }
            finally
            {
                // Runs on normal exit, on cancellation and on any other exception. Other
                // exceptions still propagate after this and skip the terminated message.
                _tableMonitoring.StopMonitoring();
            }
            _notificator.Notify("Synchronization terminated.", NotificationType.Information);
        }

        private void TableMonitoring_TableModified(string tableName)
        {
            _notificator.Notify($"Changes detected in table: {tableName}", NotificationType.Warning);
            _waitingSignal.Set();
        }

        void UploadTimeZone(CancellationToken token)
        {
            if (!_syncOnce)
            {
                // Holds the local time zone name and the local time, formatted by the current
                // culture. If the upload throws, _syncOnce stays false and a later Sync call sends
                // it again.
                byte[] timeZoneBytes = CreateTextFileInMemory(TimeZoneInfo.Local.DisplayName + " " + DateTime.Now.ToString());
                UploadToServer(timeZoneBytes, "timezone.txt", _ftpClient, _syncParameters, _notificator, token);
                _syncOnce = true;
            }
        }
        #endregion
    }
}
