/*
 * Installs process-wide handlers for exceptions that nothing else caught, and writes each one to
 * trace output with the name of the event that reported it. OnStartup runs the base startup first
 * and then hooks three sources: the AppDomain, the WPF dispatcher and the task scheduler.
 * Dispatcher and task exceptions are marked handled or observed after logging, while AppDomain
 * ones are only logged.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace MeetRegister
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            // Setup basic exception handling
            SetupExceptionHandling();
        }

        private void SetupExceptionHandling()
        {
            AppDomain.CurrentDomain.UnhandledException += (s, e) =>
            {
                LogUnhandledException(
                    (Exception)e.ExceptionObject,
                    "AppDomain.CurrentDomain.UnhandledException");
            };

            // Catches exceptions from within the dispatcher margins
            DispatcherUnhandledException += (s, e) =>
            {
                LogUnhandledException(e.Exception, "Application.Current.DispatcherUnhandledException");
                // Marking the exception handled lets the UI thread keep running after it has been
                // logged.
                e.Handled = true;
            };


            System.Threading.Tasks.TaskScheduler.UnobservedTaskException += (s, e) =>
            {
                LogUnhandledException(e.Exception, "TaskScheduler.UnobservedTaskException");
                // Marks the task exception as observed once it has been logged.
                e.SetObserved();
            };
        }

        private void LogUnhandledException(Exception exception, string source)
        {
            string message = $"Unhandled exception ({source})";

            // The null-conditional accesses still produce a log line, with an empty message and
            // stack trace, when no exception object is available.
            Trace.TraceError("{0}\nMessage:{1}\nStackTrace:{2}", message, exception?.Message, exception?.StackTrace);
        }
    }
}
