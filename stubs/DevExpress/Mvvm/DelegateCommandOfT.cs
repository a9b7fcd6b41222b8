// Stand-in for DevExpress WPF (DevExpress.Mvvm): the real library is not available here. Only the members this module calls.
using System;
using System.Windows.Input;

namespace DevExpress.Mvvm
{
    /// <summary>
    /// A command that runs an action with a typed parameter (the XAML passes it already typed).
    /// Constructing it and calling Execute/CanExecute never touch WPF; only subscribing to
    /// CanExecuteChanged hooks WPF's CommandManager, so that buttons follow CanExecute.
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> execute;

        public DelegateCommand(Action<T> execute)
        {
            if (execute == null)
            {
                throw new ArgumentNullException(nameof(execute));
            }
            this.execute = execute;
        }

        public event EventHandler CanExecuteChanged
        {
            add
            {
                CommandManager.RequerySuggested += value;
            }
            remove
            {
                CommandManager.RequerySuggested -= value;
            }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // A parameter of another type throws InvalidCastException here, whereas the library's
            // DelegateCommand<T> converts the parameter to T first.
            execute(parameter == null ? default(T) : (T)parameter);
        }
    }
}
