using System;
using System.IO;
using System.Threading;
using MeetRegister.Types;

namespace MeetRegister.Core
{
    /// <summary>
    /// Abstract database synchronization controller.
    /// </summary>
    internal abstract class DatabaseSync
    {
        /// <summary>
        /// Message raised.
        /// </summary>
        public event Action<NotificationType> Message;

        /// <summary>
        /// Operation has completed.
        /// </summary>
        public event Action OperationComplete;

        /// <summary>
        /// Main execution path.
        /// </summary>
        /// <param name="token">Cancellation token.</param>
        internal abstract void Sync(CancellationToken token);

        /// <summary>
        /// Raises the Message event.
        /// </summary>
        /// <param name="notification">Notification data.</param>
        protected void RaiseNotification(NotificationType notification) => Message?.Invoke(notification);

        /// <summary>
        /// Raises the OperationComplete event.
        /// </summary>
        protected void RaiseOperationComplete() => OperationComplete?.Invoke();

        /// <summary>
        /// Creates a file containing a timestamp equal to the current time and returns the full name to the file.
        /// The file is stored in the %temp% directory.
        /// </summary>
        /// <returns>Path to the newly created file.</returns>
        protected string CreateFileWithTimestamp()
        {
            // Milliseconds since the Unix epoch in UTC, independent of the local time zone; one
            // second past the epoch is 1000.
            long timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            // The name is fixed, so every call writes the same path and replaces earlier content.
            string file = Path.Combine(Path.GetTempPath(), "time.txt");
            File.WriteAllText(file, timestamp.ToString());
            // Return the full path because the temp directory differs per user.
            return file;
        }
    }
}
