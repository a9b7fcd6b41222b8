using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Valvovo.ReplicationCore.ViewModel.Converters
{
    /// <summary>
    /// Despite its name, it returns a Visibility rather than a bool.
    /// </summary>
    class SelectedIndexToBoolConvertar : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both the value and the parameter are parsed as integers, and Visible is returned
            // only when they match. Example: value 2 and parameter "2" give Visible. Non-numeric
            // text throws FormatException.
            if (int.Parse(value.ToString()) == int.Parse(parameter.ToString()))
                return Visibility.Visible;

            else return Visibility.Collapsed;
            
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
