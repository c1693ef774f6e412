namespace MeetRegister.Core
{
    /// <summary>
    /// Watches for changes on the folder
    /// </summary>
    internal interface IFolderObserver
    {

        /// <summary>
        /// Sets which folder later HasFolderChanged calls check.
        /// </summary>
        void Configure(string folderPath);

        bool HasFolderChanged();

        string FolderPath();
        
    }
}
