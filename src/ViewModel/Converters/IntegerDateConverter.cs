/*
 * Converts between an integer-encoded date and a DateTime using ValvovoExtension's helpers. The
 * casts require a boxed int going in and a DateTime coming back. Any other type throws
 * InvalidCastException.
 */
using Valvovo.ReplicationCore.Extension;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Valvovo.ReplicationCore.ViewModel.Converters
{
    class IntegerDateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ValvovoExtension.IntegerToDate((int)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ValvovoExtension.DateToInteger((DateTime)value);
        }
    }
}
