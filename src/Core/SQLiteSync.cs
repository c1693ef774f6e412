/*
 * Repeats a wait-then-upload loop. It blocks on a manual-reset event until the table monitor
 * reports a change or SkipWaitingSignal is called. It then packs every listed table as an
 * uncompressed CSV entry into an in-memory zip. Finally it passes a timezone file (first pass
 * only), a UTC millisecond timestamp and the zip to UploadToServer, in that order. The
 * TableModified handler and SkipWaitingSignal set the event from outside the loop, and monitoring
 * runs only for the duration of Sync.
 */
using FluentFTP;
using MeetRegister.Data.Repositories;
using MeetRegister.Monitoring;
using MeetRegister.Types;
using MeetRegister.ViewModels.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Threading;

namespace MeetRegister.Core
{
    /// <summary>
    /// SQLite sync operations
    /// Uploads the monitored tables whenever they are modified
    /// </summary>
    internal class SQLiteSync : SyncBase
    {
        private readonly FtpClient _ftpClient;
        private readonly INotificator _notificator;
        private readonly IRepository _repository;
        private readonly SyncParameters _syncParameters;
        private readonly IEnumerable<string> _tablesToUpload;
        private readonly TableMonitoringBase _tableMonitoring;
        /// <summary>
        /// Set once this instance has sent the timezone file, so later passes skip it.
        /// </summary>
        private bool _syncOnce;
        /// <summary>
        /// Unsignalled at construction, so nothing is uploaded until the first table change or
        /// skip. Repeated Set calls made before the Reset in the loop merge into one pass.
        /// </summary>
        private ManualResetEventSlim _waitingSignal;

        #region Public Operations

        /// <summary>
        /// Initializes the instance
        /// </summary>
        /// <param name="ftpClient">FTP client reference</param>
        /// <param name="repository">Reference to the repository object</param>
        /// <param name="tablesToUpload">List of tables that we trace modifications and upload</param>
        /// <param name="tableMonitoring">Database table monitoring object</param>
        /// <param name="syncParameters">Configuration parameters</param>
        /// <param name="notificator">Notification object</param>
        public SQLiteSync(FtpClient ftpClient, 
            IRepository repository, 
            IEnumerable<string> tablesToUpload, 
            TableMonitoringBase tableMonitoring, 
            SyncParameters syncParameters,
            INotificator notificator)
        {
            _ftpClient = ftpClient;
            _repository = repository;
            _syncParameters = syncParameters;
            _notificator = notificator;
            _tablesToUpload = tablesToUpload;
            _tableMonitoring = tableMonitoring;
            tableMonitoring.TableModified += TableMonitoring_TableModified;
            _waitingSignal = new ManualResetEventSlim(false);
        }
        #endregion 

        #region Private methods
        private void TableMonitoring_TableModified(string tableName)
        {
            _notificator.Notify($"Changes detected in table: {tableName}", NotificationType.Warning);
            // Only sets the event. The export itself runs on the thread that called Sync, not on
            // the thread that raised TableModified.
            _waitingSignal.Set();
        }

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
                // The token is checked only between passes. Cancelling while Wait is blocked
                // throws OperationCanceledException into the catch below.
                while (!token.IsCancellationRequested)
                {
                    // set a waiting event
                    _notificator.Notify("Waiting for changes.", NotificationType.Information);
                    _waitingSignal.Wait(token);
                    // Reset before the tables are read, so a change signalled during this pass
                    // starts the next one.
                    _waitingSignal.Reset();

                    // convert to csv and add to a zip file
                    byte[] zipBytes = ConvertTablesToCsv(_tablesToUpload, _repository);
                    // Taken after the export, so the timestamp is never earlier than the table
                    // data in the zip.
                    byte[] lastTime = CreateTextFileInMemory(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString());

                    // upload timezone
                    if (!_syncOnce)
                    {
                        byte[] timeZoneBytes = CreateTextFileInMemory(TimeZoneInfo.Local.DisplayName + " " + DateTime.Now.ToString());
                        // If this throws, _syncOnce stays false and a later Sync call sends the
                        // timezone again.
                        UploadToServer(timeZoneBytes, "timezone.txt", _ftpClient, _syncParameters, _notificator, token);
                        _syncOnce = true;
                    }
                    // upload data
                    UploadToServer(lastTime, "time.txt", _ftpClient, _syncParameters, _notificator, token);
                    UploadToServer(zipBytes, "csv.zip", _ftpClient, _syncParameters, _notificator, token);
                    _notificator.Notify("Data transfer completed successfully.", NotificationType.Success);
                }
            }
            catch (OperationCanceledException)
            {
                _notificator.Notify("Synchronizarion cancelled.", NotificationType.Error);
            }
            finally
            {
                // Stops the monitor on cancellation and on any other exception. Other exceptions
                // keep propagating and skip the terminated message.
                _tableMonitoring.StopMonitoring();
            }
            _notificator.Notify("Synchronization terminated.", NotificationType.Information);
        }

        /// <summary>
        /// An empty table list yields a valid archive with no entries. A repeated table name
        /// produces two entries with the same name.
        /// </summary>
        private byte[] ConvertTablesToCsv(IEnumerable<string> tablesToUpload, IRepository repository)
        {
            using (MemoryStream memStream = new MemoryStream())
            {
                // leaveOpen is true, so memStream stays readable after the archive is disposed.
                // The archive writes its central directory on disposal, so ToArray must run after
                // this block ends or the bytes would not form a complete zip.
                using (ZipArchive zip = new ZipArchive(memStream, ZipArchiveMode.Create, true))
                {
                    foreach (var tbl in tablesToUpload)
                    {
                        ZipArchiveEntry entryFile = zip.CreateEntry(tbl + ".csv", CompressionLevel.NoCompression);
                        using (Stream stream = entryFile.Open())
                        {
                            // StreamWriter(Stream) writes UTF-8 without a byte order mark.
                            // Disposing it closes the entry stream, and that must happen before
                            // the next CreateEntry, because Create mode allows only one open entry
                            // at a time.
                            using (StreamWriter writer = new StreamWriter(stream))
                            {
                                string csv = repository.TableToCSV(tbl);
                                writer.Write(csv);
                            }
                        }
                    }
                }
                byte[] dbArchive = memStream.ToArray();
                return dbArchive;
            }
        }
        #endregion
    }
}
