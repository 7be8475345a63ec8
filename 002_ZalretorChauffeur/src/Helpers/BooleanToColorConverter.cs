using System;
using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Zalretor.Chauffeur.Helpers
{
    /// <summary>
    /// Turns a flag into a background colour: the highlight colour when true, transparent when false
    /// (StopContent highlights the stops a revision changed).
    /// </summary>
    public class BooleanToColorConverter : IValueConverter
    {
        public static readonly Color DefaultTrueColor = Color.FromArgb("#FFF59D");

        public Color TrueColor { get; set; } = DefaultTrueColor;
        public Color FalseColor { get; set; } = Colors.Transparent;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool flag && flag ? TrueColor : FalseColor;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Color color && color.Equals(TrueColor);
        }
    }
}
