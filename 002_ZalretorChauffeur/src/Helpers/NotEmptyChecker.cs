using System;
using System.Collections;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Helpers
{
    /// <summary>
    /// True when a value has something to show: a string that is not blank, a collection with items,
    /// or any other non-null value (UploadDocumentsView shows a label only when its text is set).
    /// </summary>
    public class NotEmptyChecker : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return false;
            }
            if (value is string text)
            {
                return !string.IsNullOrWhiteSpace(text);
            }
            if (value is ICollection collection)
            {
                return collection.Count > 0;
            }
            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // "is there something" cannot be turned back into the value it was asked about
            throw new NotSupportedException("NotEmptyChecker converts one way only.");
        }
    }
}
