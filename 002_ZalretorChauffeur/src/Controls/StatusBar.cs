/*
 * Builds a red notification strip whose first child is always the heading label, followed by one
 * white, centred label per notification. Setting Text updates the heading. Setting StatusItems
 * rebuilds every line below the heading through ShowItems, and tapping a line invokes that
 * notification's ClickAction.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Zalretor.Chauffeur.Services;

namespace Zalretor.Chauffeur.Controls
{
    /// <summary>
    /// The strip that shows the user's notifications (network down, Wi-Fi down...): a heading (Text) and a line per
    /// item of StatusItems; tapping a line runs the item's ClickAction.
    /// </summary>
    public class StatusBar : StackLayout
    {
        /// <summary>
        /// Items are read only when this property changes, so editing the array in place does not
        /// redraw the lines until a different array is assigned.
        /// </summary>
        public static readonly BindableProperty StatusItemsProperty = BindableProperty.Create("StatusItems", typeof(NotificationItem[]), typeof(StatusBar), null, BindingMode.OneWay);
        public static readonly BindableProperty TextProperty = BindableProperty.Create("Text", typeof(string), typeof(StatusBar), null, BindingMode.OneWay);

        /// <summary>
        /// Created once and re-added on every rebuild, so the heading keeps its text across
        /// StatusItems changes.
        /// </summary>
        private readonly Label m_headerLabel;

        public StatusBar()
        {
            Orientation = StackOrientation.Vertical;
            Spacing = 2d;
            BackgroundColor = Colors.Red;

            m_headerLabel = new Label
            {
                TextColor = Colors.White,
                FontSize = 12d,
                HorizontalTextAlignment = TextAlignment.Center
            };
            Children.Add(m_headerLabel);
        }

        public NotificationItem[] StatusItems
        {
            get { return (NotificationItem[])GetValue(StatusItemsProperty); }
            set { SetValue(StatusItemsProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == TextProperty.PropertyName)
            {
                m_headerLabel.Text = Text;
            }
            else if (propertyName == StatusItemsProperty.PropertyName)
            {
                ShowItems();
            }
        }

        private void ShowItems()
        {
            // Removes every child, then puts the heading back first so it stays on top and lines
            // from an earlier rebuild never pile up.
            Children.Clear();
            Children.Add(m_headerLabel);

            var items = StatusItems;
            // A null array leaves only the heading; an empty array ends the same way through the
            // loop below.
            if (items == null)
            {
                return;
            }

            foreach (var item in items)
            {
                var itemLabel = new Label
                {
                    Text = item.Text,
                    TextColor = Colors.White,
                    HorizontalTextAlignment = TextAlignment.Center
                };
                // Each tap command captures its own item; a null ClickAction makes that tap do
                // nothing.
                var current = item;
                itemLabel.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => current.ClickAction?.Invoke()) });
                Children.Add(itemLabel);
            }
        }
    }
}
