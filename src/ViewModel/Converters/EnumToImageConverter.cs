/*
 * Builds a localized image key from a value and an optional parameter, then resolves the image
 * source through Localizer. ConvertBack throws, so the converter works only for one-way bindings.
 */
using Valvovo.Net.Localization;
using DevExpress.Xpf.Ribbon;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Valvovo.ReplicationCore.ViewModel.Converters
{
    internal sealed class EnumToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // RibbonStyle values get their own key pattern. The doubled braces write literal
            // braces rather than inserting the parameter.
            if (value is RibbonStyle)
                return Localizer.GetImageSource(string.Format("{{1}}Skins.16x16.ribbon_{0}Style.png", value, parameter ?? string.Empty));

            // Example: enum type Foo, value Bar, parameter "x" gives a key ending in
            // "Foo.Bar_x_16x16.png". A null value returns null.
            return value == null ? null : Localizer.GetImageSource(string.Format("{{1}}{0}.{1}_{2}_16x16.png", value.GetType().Name, value, parameter ?? string.Empty));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
