using System;
using System.Globalization;
using System.Windows.Data;

namespace Valvovo.ReplicationCore.ViewModel.Converters
{
    /// <summary>
    /// Shows only the first line of a text. Example: "ab\ncd" gives "ab", and text with no newline
    /// comes back whole.
    /// </summary>
    internal sealed class MultiLineTextToLineConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null string stays null through the ?. operator. With "\r\n" endings, the trailing
            // '\r' stays on the line.
            return ((string)value)?.Split('\n')[0];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
