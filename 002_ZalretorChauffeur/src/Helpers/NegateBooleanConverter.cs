using System;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Helpers
{
    /// <summary>
    /// Negates a bool both ways (UploadDocumentsView hides the form while the pick list shows, and marks
    /// documents that are not active yet as pending). A null or non-bool value negates to true.
    /// </summary>
    public class NegateBooleanConverter : IValueConverter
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
