using System;
using System.Globalization;
using Microsoft.Maui.Controls;
using Zalretor.Chauffeur.BusinessEntities;
using Zalretor.Chauffeur.Entities;

namespace Zalretor.Chauffeur.Helpers
{
    /// <summary>
    /// The name to show for a picked item (UploadDocumentsView's category, vehicle, driver and document type rows):
    /// its ItemName, the text itself, or a prompt to pick one while nothing is picked.
    /// </summary>
    public class DisplayNameConverter : IValueConverter
    {
        public const string NothingSelectedText = "Select";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string name;
            if (value is IItemList item)
            {
                name = item.ItemName;
            }
            else if (value is ItemList listItem)
            {
                name = listItem.ItemName;
            }
            else
            {
                name = value?.ToString();
            }

            if (string.IsNullOrWhiteSpace(name))
            {
                return parameter as string ?? NothingSelectedText;
            }
            return name;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // a shown name doesn't say which item it came from
            throw new NotSupportedException("DisplayNameConverter converts one way only.");
        }
    }
}
