/*
 * Checks that StartCommand needs both a code and the path that the chosen mode uses. With only
 * DatabasePath set, Database mode enables Start and Folder mode does not.
 */
using MeetRegister.Core;
using MeetRegister.Types;
using MeetRegister.ViewModels;
using MeetRegister.ViewModels.Utilities;
using System.Collections.Generic;
using Xunit;

namespace MeetRegister.Tests
{
    public class MainViewModelTests
    {
        [Fact]
        public void StartNeedsTheCodeAndThePathOfTheMode()
        {
            var log = new List<string>();
            var vm = new MainViewModel(new Notificator((message, type) => log.Add(message)));
            vm.DatabasePath = "/tmp/meet.db";
            Assert.False(vm.StartCommand.CanExecute(null));

            vm.Code = "ABC";
            vm.SetSynchronizationModeCommand.Execute(SynchronizationMode.Database);
            Assert.True(vm.StartCommand.CanExecute(null));

            vm.SetSynchronizationModeCommand.Execute(SynchronizationMode.Folder);
            // Switching mode alone disables Start again, because Folder mode has no folder path
            // set.
            Assert.False(vm.StartCommand.CanExecute(null));
        }
    }
}
