/*
 * Turns any value into localized text. The key joins the type name, the value and the parameter,
 * with two spaces before the parameter. A null value gives the literal text "null".
 */
using Valvovo.Net.Localization;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Valvovo.ReplicationCore.ViewModel.Converters
{
    internal sealed class EnumToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? "null" : Localizer.GetString(string.Format("{0} {1}  {2}", value.GetType().Name, value, parameter));
        }

        /// <summary>
        /// Passes the value back unchanged.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
