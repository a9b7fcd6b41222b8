// Stand-in for DevExpress WPF (DevExpress.Mvvm): the real library is not available here. Only the members this module calls.
using System;
using System.Windows.Input;

namespace DevExpress.Mvvm
{
    /// <summary>
    /// A command that runs an action, when its condition (if any) allows.
    /// Constructing it and calling Execute/CanExecute never touch WPF; only subscribing to
    /// CanExecuteChanged hooks WPF's CommandManager, so that buttons follow CanExecute.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action execute;
        private readonly Func<bool> canExecute;

        public DelegateCommand(Action execute)
            : this(execute, null)
        {
        }

        public DelegateCommand(Action execute, Func<bool> canExecute)
        {
            if (execute == null)
            {
                throw new ArgumentNullException(nameof(execute));
            }
            this.execute = execute;
            this.canExecute = canExecute;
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
            return canExecute == null || canExecute();
        }

        public void Execute(object parameter)
        {
            if (!CanExecute(parameter))
            {
                return;
            }
            execute();
        }
    }
}
