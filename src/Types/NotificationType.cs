/*
 * Four notification kinds: information, warning, error and success.
 */
namespace MeetRegister.Types
{
    internal enum NotificationType
    {
        Information,Warning,Error,Success
    }
}
