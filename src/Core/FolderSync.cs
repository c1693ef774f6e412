/*
 * Repeatedly uploads a watched folder to an FTP server until cancelled. Each pass waits up to the
 * upload interval, and SkipWaitingSignal can cut that wait short. When the signal was set or the
 * observer reports a change, the folder is zipped in memory and sent with a millisecond timestamp
 * file; the first upload pass also sends a time zone file before these. Uploads go through
 * SyncBase.UploadToServer, whose retry delay also honours the token.
 */
using FluentFTP;
using MeetRegister.Types;
using MeetRegister.ViewModels.Utilities;
using MeetRegister.Zip;
using System;
using System.Threading;

namespace MeetRegister.Core
{
    internal class FolderSync : SyncBase
    {
        private readonly IFolderObserver _folderObserver;
        private readonly FtpClient _ftpClient;
        private readonly SyncParameters _syncParameters;
        private readonly ManualResetEventSlim _waitingSignal;
        private INotificator _notificator;
        /// <summary>
        /// Set after the first time zone upload so that later passes skip it. The flag belongs to
        /// this instance.
        /// </summary>
        private bool _syncOnce;

        public FolderSync(FtpClient ftpClient, IFolderObserver folderObserver, SyncParameters syncParameters, INotificator notificator)
        {
            _ftpClient = ftpClient;
            _syncParameters = syncParameters;
            _folderObserver = folderObserver;
            _notificator = notificator;
            _waitingSignal = new ManualResetEventSlim(false);
        }

        internal override void SkipWaitingSignal()
        {
            _waitingSignal.Set();
        }

        internal override void Sync(CancellationToken token)
        {
            try
            {
                while (!token.IsCancellationRequested)
                {
                    var zipFile = new ZipFileCreator();

                    _notificator.Notify($"Waiting {_syncParameters.UploadInterval} second(s).", NotificationType.Information);

                    // Wait returns true when SkipWaitingSignal has set the event, returns false
                    // after the timeout, and throws on cancellation. A true result short-circuits
                    // the folder check. With an UploadInterval of 30, a pass without a signal
                    // checks the folder after 30 seconds.
                    if (_waitingSignal.Wait(TimeSpan.FromSeconds(_syncParameters.UploadInterval), token) || _folderObserver.HasFolderChanged())
                    {
                        _notificator.Notify("Detecting changes on folder.", NotificationType.Warning);
                        zipFile.AddEntryFromFolder(_folderObserver.FolderPath(), "event");

                        var zipInBytes = zipFile.ToBytes();

                        // Unix epoch milliseconds as decimal text; for example, one second after
                        // the epoch gives 1000.
                        var timeFile = CreateTextFileInMemory(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString());

                        UploadTimeZone(token);
                        UploadToServer(timeFile, "time.txt", _ftpClient, _syncParameters, _notificator, token);
                        UploadToServer(zipInBytes, "event.zip", _ftpClient, _syncParameters, _notificator, token);

                        _notificator.Notify("Data transfer completed successfully.", NotificationType.Success);
                    }

                    // Clears the signal so the next pass waits the full interval again.
                    _waitingSignal.Reset();
                }
            }
            catch (OperationCanceledException)
            {
                _notificator.Notify("Synchronization cancelled.", NotificationType.Error);
            }

            _notificator.Notify("Synchronization terminated.", NotificationType.Information);
        }

        private void UploadTimeZone(CancellationToken token)
        {
            if (!_syncOnce)
            {
                var timeZone = CreateTextFileInMemory(TimeZoneInfo.Local.DisplayName + " " + DateTime.Now.ToString());
                UploadToServer(timeZone, "timezone.txt", _ftpClient, _syncParameters, _notificator, token);
                _syncOnce = true;
            }
        }
    }
}
