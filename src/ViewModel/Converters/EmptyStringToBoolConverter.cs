/*
 * Turns text presence into a flag for bindings. Any non-null value whose ToString is not empty
 * gives true, so whitespace such as " " also counts as true.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Valvovo.ReplicationCore.ViewModel.Converters
{
    class EmptyStringToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || (value.ToString() == string.Empty))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Whatever flag comes back, the result is always an empty string.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.Empty;
        }
    }
}
