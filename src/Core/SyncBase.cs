/*
 * Base class for sync loops. Derived classes supply Sync and SkipWaitingSignal and share two
 * helpers: an FTP upload with retry, and a conversion of a string into bytes.
 */
using FluentFTP;
using MeetRegister.ViewModels.Utilities;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace MeetRegister.Core
{
    internal abstract class SyncBase
    {
        internal abstract void Sync(CancellationToken token);
        internal abstract void SkipWaitingSignal();

        /// <summary>
        /// Loops until Connect and Upload both succeed. Success leaves the client connected, which
        /// ends the loop; a failure disconnects it, so the loop tries again.
        /// </summary>
        internal virtual void UploadToServer(byte[] fileToUpload, string filename, FtpClient ftpClient, SyncParameters syncParameters, INotificator notificator, CancellationToken token)
        {
            while (!ftpClient.IsConnected)
            {
                try
                {
                    ftpClient.Connect();
                    ftpClient.Upload(fileToUpload, syncParameters.FTPFolder + "/" + filename);
                }
                catch (Exception)
                {
                    ftpClient.Disconnect();
                    notificator.Notify("There was a issue connecting to the server. Retrying in 15 seconds...", Types.NotificationType.Error);
                    // Wait(token) throws OperationCanceledException when cancellation is
                    // requested, which ends the retry loop and passes the exception to the caller.
                    Task.Delay(15000).Wait(token);
                }
            }

            // Without this call, the next upload would find the client connected and skip its loop
            // body.
            ftpClient.Disconnect();
        }

        protected byte[] CreateTextFileInMemory(string fileContent)
        {
            // Disposing the StreamWriter flushes it and closes the MemoryStream, and ToArray still
            // works on a closed MemoryStream. StreamWriter's default UTF-8 encoding writes no byte
            // order mark, so the string abc gives 3 bytes.
            using (var originalString = new MemoryStream())
            {
                using (TextWriter tw = new StreamWriter(originalString))
                {
                    tw.Write(fileContent);
                }

                return originalString.ToArray();
            }
        }
    }
}
