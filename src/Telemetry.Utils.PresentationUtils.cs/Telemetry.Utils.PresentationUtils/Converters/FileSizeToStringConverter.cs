/*
 * Turns a byte count bound as an int or long into a short size label for display; null or any
 * other type yields null, and converting back always yields null.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Telemetry.Utils.PresentationUtils.Converters
{
    public class FileSizeToStringConverter : IValueConverter
    {
        public object Convert(object value, Type target_type, object parameter, CultureInfo culture)
        {
            long size;

            switch(value)
            {
                case null:
                    return null;
                case int int_size:
                    size = int_size;
                    break;
                case long long_size:
                    size = long_size;
                    break;
                default:
                    return null;
            }

            return ConvertSize(size);
        }

        public object ConvertBack(object value, Type target_type, object parameter, CultureInfo culture)
        {
            return null;
        }

        public static string ConvertSize(long size)
        {
            // Integer division truncates: 1536 gives "1Kb", 1048575 gives "1023Kb", 5242880 gives
            // "5Mb"; anything below 1024, negatives included, is printed as bytes.
            if(size < 1024) return $"{size}B";
            if(size < 1048576) return $"{size / 1024}Kb";

            return $"{size / 1048576}Mb";
        }
    }
}
