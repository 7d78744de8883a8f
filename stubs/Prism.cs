// Stand-in for the Prism library (not served here): the members of BindableBase, DelegateCommand<T>,
// CompositeCommand and PubSubEvent<T> that this library calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Prism.Mvvm
{
    public abstract class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
            {
                return false;
            }

            storage = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }
    }
}

namespace Prism.Commands
{
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> _executeMethod;

        public DelegateCommand(Action<T> executeMethod)
        {
            _executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
        }

        /// <summary>
        /// Handlers are dropped and the event is never raised in this stub, unlike Prism, whose
        /// commands raise it through RaiseCanExecuteChanged.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => _executeMethod((T)parameter);
    }

    public class CompositeCommand : ICommand
    {
        private readonly List<ICommand> _registeredCommands = new List<ICommand>();

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public void RegisterCommand(ICommand command) => _registeredCommands.Add(command);

        /// <summary>
        /// With no registered commands this gives true, unlike Prism's CompositeCommand, which
        /// gives false.
        /// </summary>
        public bool CanExecute(object parameter) => _registeredCommands.All(command => command.CanExecute(parameter));

        public void Execute(object parameter)
        {
            foreach (var command in _registeredCommands.ToList())
            {
                command.Execute(parameter);
            }
        }
    }
}

namespace Prism.Events
{
    public class PubSubEvent<TPayload>
    {
        private readonly List<Action<TPayload>> _subscribers = new List<Action<TPayload>>();

        public void Subscribe(Action<TPayload> action) => _subscribers.Add(action);

        public void Publish(TPayload payload)
        {
            foreach (var subscriber in _subscribers.ToList())
            {
                subscriber(payload);
            }
        }
    }
}
