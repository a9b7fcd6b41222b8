/*
 * Shows a "no date" flag. It is true only when the integer equals Constants.SqlNoDate.
 */
using Valvovo.ReplicationCore.Constants;
using Valvovo.ReplicationCore.Extension;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Valvovo.ReplicationCore.ViewModel.Converters
{
    class IntegerDateToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((int)value == Constants.Constants.SqlNoDate)
                return true;

            return false;
        }

        /// <summary>
        /// Setting the flag stores SqlNoDate. Clearing it stores the current date, encoded by
        /// DateToInteger, so the date becomes today's.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((bool)value)
                return Constants.Constants.SqlNoDate;

            return ValvovoExtension.DateToInteger(DateTime.Now);
        }
    }
}
