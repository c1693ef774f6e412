/*
 * Wraps a delegate behind INotificator, so the view model can report messages without a reference
 * to the window. MainWindow passes its own Notify method in here.
 */
using MeetRegister.Types;
using System;

namespace MeetRegister.ViewModels.Utilities
{
    internal class Notificator : INotificator
    {
        private readonly Action<string, NotificationType> _notifyFunc;

        public Notificator(Action<string, NotificationType> notifyFunc)
        {
            _notifyFunc = notifyFunc;
        }

        public void Notify(string message, NotificationType notificationType)
        {
            _notifyFunc.Invoke(message, notificationType);
        }
    }
}
