// Stand-in for the Ookii.Dialogs.Wpf package, which the package registry does not serve. It holds
// only the members that MainViewModel calls and hands on to WPF's own OpenFolderDialog.
using Microsoft.Win32;
using System;

namespace Ookii.Dialogs.Wpf
{
    public class VistaFolderBrowserDialog
    {
        public Environment.SpecialFolder RootFolder { get; set; }

        public string SelectedPath { get; set; }

        public bool? ShowDialog()
        {
            var dialog = new OpenFolderDialog { InitialDirectory = Environment.GetFolderPath(RootFolder) };
            bool? result = dialog.ShowDialog();
            if (result == true) SelectedPath = dialog.FolderName;
            return result;
        }
    }
}
