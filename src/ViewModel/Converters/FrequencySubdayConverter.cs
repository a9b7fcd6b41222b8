/*
 * Maps FrequencySubday to a control value, and the parameter text picks the mode. With "Bool",
 * Once gives true and every other value gives false. With "Int", Hour, Minute and Second give 0, 1
 * and 2. The parameter must not be null, because ToString is called on it.
 */
using Valvovo.ReplicationCore.Models;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Valvovo.ReplicationCore.ViewModel.Converters
{
    class FrequencySubdayConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter.ToString() == "Bool")
            {
                if ((FrequencySubday)value == FrequencySubday.Once)
                    return true;
            }
            else if (parameter.ToString() == "Int")
            {
                switch ((FrequencySubday)value)
                {
                    case FrequencySubday.Hour:
                        return 0;
                    case FrequencySubday.Minute:
                        return 1;
                    case FrequencySubday.Second:
                        return 2;
                }
                // Values other than Hour, Minute and Second fall back to index 0, the same index
                // as Hour.
                return 0;
            }
            return false;
        }

        /// <summary>
        /// The fallback here is Minute, unlike the Convert side. For "Bool", false becomes Minute,
        /// and an unknown index or unknown parameter also gives Minute.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter.ToString() == "Bool")
            {
                if ((bool)value == true)
                    return FrequencySubday.Once;
            }
            else if (parameter.ToString() == "Int")
            {
                switch ((int)value)
                {
                    case 0 : return FrequencySubday.Hour;
                    case 1: return FrequencySubday.Minute;
                    case 2: return FrequencySubday.Second;
                    default:
                        return FrequencySubday.Minute;
                }
            }
            return FrequencySubday.Minute;
        }
    }
}
