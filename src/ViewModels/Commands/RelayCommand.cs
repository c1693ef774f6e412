/*
 * Adapts a pair of delegates to WPF's ICommand, so view model methods can be bound to buttons and
 * keys. CanExecuteChanged forwards subscriptions to CommandManager.RequerySuggested, so WPF
 * re-queries CanExecute after input and focus changes without the command raising the event
 * itself.
 */
using System;
using System.Windows.Input;

namespace MeetRegister.ViewModels.Commands
{
    internal class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Func<object, bool> _canExecute;

        public RelayCommand()
        {
        }

        public RelayCommand(Action<object> executeFn, Func<object, bool> canExecuteFn)
        {
            _execute = executeFn;
            _canExecute = canExecuteFn;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        /// <summary>
        /// Requires the delegate-taking constructor, because the parameterless one leaves both
        /// delegates null.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return _canExecute.Invoke(parameter);
        }

        public void Execute(object parameter)
        {
            _execute.Invoke(parameter);
        }
    }
}
