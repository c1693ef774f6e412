/*
 * Delivers a message together with one of the NotificationType kinds.
 */
namespace MeetRegister.ViewModels.Utilities
{
    internal interface INotificator
    {
        void Notify(string message, Types.NotificationType notificationType);
    }
}
