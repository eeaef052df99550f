/*
 * Maps a bound value to WPF visibility: only a boxed true shows the element, while false, null or
 * any non-bool value collapses it, and converting back always yields null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Telemetry.Utils.PresentationUtils.Converters
{
    public class BoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type target_type, object parameter, CultureInfo culture)
        {
            if(!(value is bool is_visible) || !is_visible)
                return Visibility.Collapsed;

            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type target_type, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
