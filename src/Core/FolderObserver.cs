using System.IO;
using System.Diagnostics;

namespace MeetRegister.Core
{
    /// <summary>
    /// Folder observer implementation
    /// </summary>
    internal class FolderObserver : IFolderObserver
    {
        private string _folderPath;
        private FileSystemWatcher _watcher;
        private bool _hasChanged;
        private object _sync;

        /// <summary>
        /// Initializes the folder observer
        /// </summary>
        public FolderObserver()
        {
            // Starts as changed, so the first HasFolderChanged call returns true and the folder is
            // included on the first cycle.
            _hasChanged = true;
            _sync = new object();
        }

        /// <summary>
        /// Configures the observer on a desired folder
        /// </summary>
        /// <param name="folderPath">Path to the folder to observe</param>
        public void Configure(string folderPath)
        {
            _folderPath = folderPath;
            _watcher = new FileSystemWatcher(folderPath)
            {
                Filter = "*.*",
                IncludeSubdirectories = true
            };
            // Watcher events arrive on worker threads, which is why the handler takes the lock.
            _watcher.Created += UpdateChangeStatus;
            _watcher.Deleted += UpdateChangeStatus;
            _watcher.Changed += UpdateChangeStatus;
            _watcher.Renamed += UpdateChangeStatus;
            _watcher.Error += _watcher_Error;
            // Raising is enabled last, so all handlers are attached before the first event can
            // fire.
            _watcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Verifies if the folder has changed since the last check and resets the change flag
        /// </summary>
        /// <returns>True - if made a change; False - otherwise</returns>
        public bool HasFolderChanged()
        {
            // Test and reset happen under one lock. An event arriving after the reset stays set
            // for the next call instead of being cleared unseen.
            lock(_sync)
            {
                if (_hasChanged)
                {
                    _hasChanged = false;
                    return true;
                }
                return false;
            }
        }

        public string FolderPath()
        {
            return _folderPath;
        }

        private void _watcher_Error(object sender, ErrorEventArgs e)
        {
            Trace.TraceError("Folder observer error: {0}", e.GetException()?.Message);
        }

        private void UpdateChangeStatus(object sender, FileSystemEventArgs e)
        {
            lock (_sync)
            {
                _hasChanged = true;
            }
        }
    }
}
