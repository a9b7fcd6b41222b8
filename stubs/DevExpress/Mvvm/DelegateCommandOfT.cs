// Stand-in for DevExpress WPF (DevExpress.Mvvm): the real library is not available here. Only the members this module calls.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Input;

namespace DevExpress.Mvvm
{
    /// <summary>
    /// A command that runs an action with a typed parameter, when its condition (if any) allows.
    /// A parameter that is not already a T (e.g. the text "OfficeSlim" or "True" from XAML) is converted to T.
    /// Constructing it and calling Execute/CanExecute never touch WPF; only subscribing to
    /// CanExecuteChanged hooks WPF's CommandManager, so that buttons follow CanExecute.
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> execute;
        private readonly Func<T, bool> canExecute;

        public DelegateCommand(Action<T> execute)
            : this(execute, null)
        {
        }

        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute)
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
            return canExecute == null || canExecute(ConvertParameter(parameter));
        }

        public void Execute(object parameter)
        {
            if (!CanExecute(parameter))
            {
                return;
            }
            execute(ConvertParameter(parameter));
        }

        private static T ConvertParameter(object parameter)
        {
            if (parameter == null)
            {
                return default(T);
            }
            if (parameter is T)
            {
                return (T)parameter;
            }
            Type targetType = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            string text = parameter as string;
            if (text != null && targetType.IsEnum)
            {
                return (T)Enum.Parse(targetType, text, true);
            }
            TypeConverter converter = TypeDescriptor.GetConverter(targetType);
            if (converter != null && converter.CanConvertFrom(parameter.GetType()))
            {
                return (T)converter.ConvertFrom(null, CultureInfo.InvariantCulture, parameter);
            }
            return (T)Convert.ChangeType(parameter, targetType, CultureInfo.InvariantCulture);
        }
    }
}
