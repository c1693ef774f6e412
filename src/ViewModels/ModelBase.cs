using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MeetRegister.ViewModels
{
    /// <summary>
    /// Base for the bindable view models. Properties notify WPF through SetProperty.
    /// </summary>
    internal class ModelBase : INotifyPropertyChanged
    {
        /// <summary>
        /// Checks if a property already matches a desired value.  Sets the property and
        /// notifies listeners only when necessary.
        /// </summary>
        /// <typeparam name="T">Type of the property.</typeparam>
        /// <param name="storage">Reference to a property with both getter and setter.</param>
        /// <param name="value">Desired value for the property.</param>
        /// <param name="propertyName">Name of the property used to notify listeners.  This
        /// value is optional and can be provided automatically when invoked from compilers that
        /// support CallerMemberName.</param>
        /// <returns>True if the value was changed, false if the existing value matched the
        /// desired value.</returns>
        protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            // This uses object.Equals, so equal strings or equal boxed values raise nothing. For
            // reference types without an overridden Equals, only the same instance counts as
            // equal.
            if (Equals(storage, value))
            {
                return false;
            }

            storage = value;
            // Raised after the field is written so handlers read the new value.
            RaisePropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Property changed notifier.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies the property changed handler of property changes.
        /// </summary>
        /// <param name="propertyName">Name of the value that changed.</param>
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
