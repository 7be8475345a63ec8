/*
 * Turns a bindable LastUpdated time into the label's text whenever that property changes, and sets
 * a small centred font in the constructor. DateTime.MinValue, the default, means the data has not
 * been fetched and gives empty text; any other value is formatted with TextFormat.
 */
using System;
using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Controls
{
    /// <summary>
    /// A line telling when a list's data was last fetched (LastUpdated, local time); empty until it has been.
    /// </summary>
    public class LastUpdatedLabel : Label
    {
        public const string TextFormat = "Last updated {0:MM/dd/yyyy h:mm tt}";

        public static readonly BindableProperty LastUpdatedProperty = BindableProperty.Create("LastUpdated", typeof(DateTime), typeof(LastUpdatedLabel), DateTime.MinValue, BindingMode.OneWay);

        public LastUpdatedLabel()
        {
            FontSize = 12d;
            HorizontalTextAlignment = TextAlignment.Center;
            VerticalTextAlignment = TextAlignment.Center;
        }

        public DateTime LastUpdated
        {
            get { return (DateTime)GetValue(LastUpdatedProperty); }
            set { SetValue(LastUpdatedProperty, value); }
        }

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == LastUpdatedProperty.PropertyName)
            {
                // Setting LastUpdated back to MinValue clears the text. The time is formatted as
                // given, with no conversion to local time.
                Text = LastUpdated == DateTime.MinValue ? string.Empty : string.Format(TextFormat, LastUpdated);
            }
        }
    }
}
