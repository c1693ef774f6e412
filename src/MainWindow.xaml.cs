/*
 * Hosts the main window and gives a MainViewModel a Notificator that wraps this window's Notify
 * method, so view model messages end up in the log rich text box. Notify moves each call onto the
 * UI dispatcher, which lets background sync tasks report progress, and maps each notification type
 * to one RichTextboxLog brush. The other handlers drag the window, close it and open clicked
 * hyperlinks.
 */
using MeetRegister.ViewModels;
using MeetRegister.Types;
using MeetRegister.ViewModels.Utilities;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using System.Windows.Navigation;

namespace MeetRegister
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            this.DataContext = new MainViewModel(new Notificator(Notify));
        }

        private void MoveWindowHandler(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, so other buttons are ignored.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void CloseHandler(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Notify(string message, Types.NotificationType notificationType)
        {
            // Invoke is synchronous, so the caller waits until the line has been appended.
            Application.Current.Dispatcher.Invoke(() =>
            {
                switch (notificationType)
                {
                    case Types.NotificationType.Information:
                        log.AppendLog(message, Types.RichTextboxLog.Normal);
                        break;
                    case Types.NotificationType.Warning:
                        log.AppendLog(message, Types.RichTextboxLog.Warning);
                        break;
                    case Types.NotificationType.Error:
                        log.AppendLog(message, Types.RichTextboxLog.Error);
                        break;
                    case Types.NotificationType.Success:
                        log.AppendLog(message, Types.RichTextboxLog.Successful);
                        break;
                    // An unlisted notification type writes nothing to the log.
                    default:
                        break;
                }
            });
        }

        private void RequestNavigateHandler(object sender, RequestNavigateEventArgs e)
        {
            // UseShellExecute makes the shell open the URL with its associated program instead of
            // treating it as an executable path.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            e.Handled = true;
        }
    }
}
