/*
 * Wraps the Win32 open and save file dialogs and a WPF message box behind IOService. View models
 * get back a path, or null when the dialog is cancelled, instead of handling dialog results
 * themselves. MainViewModel uses LoadFile to pick a database file.
 */
using Microsoft.Win32;
using System.Windows;

namespace MeetRegister.ViewModels.Utilities
{
    internal class OService : IOService
    {
        public OService()
        {
        }

        public string CreateFile(string filter)
        {
            var sfd = new SaveFileDialog();
            sfd.Filter = filter;

            var result = sfd.ShowDialog();

            // ShowDialog returns a nullable bool, and only an explicit false maps to null here.
            if (result == false)
                return null;

            return sfd.FileName;
        }

        public string LoadFile(string filter)
        {
            var ofd = new OpenFileDialog();
            ofd.Filter = filter;

            var result = ofd.ShowDialog();

            // As in CreateFile, only an explicit false from the dialog maps to null; otherwise the
            // chosen file name is returned.
            if (result == false)
                return null;

            return ofd.FileName;
        }

        public void ShowNotification(string title, string message, Types.NotificationType notificationType)
        {
            MessageBoxImage image = MessageBoxImage.None;

            // Information and Success share the asterisk icon, and an unlisted type shows no icon.
            switch (notificationType)
            {
                case Types.NotificationType.Information:
                    image = MessageBoxImage.Asterisk;
                    break;
                case Types.NotificationType.Warning:
                    image = MessageBoxImage.Exclamation;
                    break;
                case Types.NotificationType.Error:
                    image = MessageBoxImage.Error;
                    break;
                case Types.NotificationType.Success:
                    image = MessageBoxImage.Asterisk;
                    break;
            }

            MessageBox.Show(message, title, MessageBoxButton.OK, image);
        }
    }
}
