/*
 * Loads or creates files using a filter string, and shows titled notifications with a
 * NotificationType kind.
 */
namespace MeetRegister.ViewModels.Utilities
{
    internal interface IOService
    {
        string LoadFile(string filter);

        string CreateFile(string filter);

        void ShowNotification(string title, string message, Types.NotificationType notificationType);
    }
}
