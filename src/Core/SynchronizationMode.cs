/*
 * Selects between two synchronization modes: Database or Folder.
 */
namespace MeetRegister.Core
{
    internal enum SynchronizationMode
    {
        Database,
        Folder
    }
}
