using System;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Helpers
{
    /// <summary>
    /// Inverts a flag both ways (LoginView shows the sign-in part while the account list is hidden).
    /// A value that is not a bool counts as false, so it inverts to true.
    /// </summary>
    public class ValueInverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool flag && flag);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool flag && flag);
        }
    }
}
