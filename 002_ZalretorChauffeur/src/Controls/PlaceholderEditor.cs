/*
 * Extends the standard text editor with a bindable placeholder string and placeholder colour, so
 * both can be set from XAML or bound like any other property.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Zalretor.Chauffeur.Controls
{
    public class PlaceholderEditor : Editor
    {
        /// <summary>
        /// The placeholder defaults to null, so no text is set unless one is assigned. The colour
        /// below defaults to gray.
        /// </summary>
        public static BindableProperty PlaceholderProperty =
            BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(PlaceholderEditor), null);

        public static BindableProperty PlaceholderColorProperty =
            BindableProperty.Create(nameof(PlaceholderColor), typeof(Color), typeof(PlaceholderEditor), Colors.Gray);

        public string Placeholder
        {
            get { return (string)GetValue(PlaceholderProperty); }
            set { SetValue(PlaceholderProperty, value); }
        }

        public Color PlaceholderColor
        {
            get { return (Color)GetValue(PlaceholderColorProperty); }
            set { SetValue(PlaceholderColorProperty, value); }
        }
    }
}
