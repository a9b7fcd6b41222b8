/*
 * Converts between an integer-encoded time of day and a DateTime using ValvovoExtension's helpers.
 * The casts require a boxed int going in and a DateTime coming back.
 */
using Valvovo.ReplicationCore.Extension;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Valvovo.ReplicationCore.ViewModel.Converters
{
    class IntegerTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ValvovoExtension.IntegerToTime((int)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ValvovoExtension.TimeToInteger((DateTime)value);
        }
    }
}
