using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Valvovo.ReplicationCore.ViewModel.Converters
{
    /// <summary>
    /// Reports whether the notifications need more than one line. It is true for two or more
    /// entries, or for a single entry containing '\n'.
    /// </summary>
    internal sealed class NotificationsToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value, a value that is not an IList<string>, or an empty list all give false.
            var notifications = value as IList<string>;
            return notifications != null && (notifications.Count > 1 || (notifications.Count > 0 && notifications[0].Contains('\n')));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
