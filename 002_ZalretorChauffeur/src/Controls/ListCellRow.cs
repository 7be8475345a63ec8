using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Controls
{
    /// <summary>
    /// What the list cells build their rows from: a label styled by key with its text bound, and the reservation row
    /// (a date and time column, a column of the trip's lines, a forward arrow).
    /// </summary>
    internal static class ListCellRow
    {
        public static Label BoundLabel(string styleKey, Binding textBinding)
        {
            var label = new Label();
            label.SetDynamicResource(VisualElement.StyleProperty, styleKey);
            label.SetBinding(Label.TextProperty, textBinding);
            return label;
        }

        public static StackLayout Reservation(View[] timeLines, View[] tripLines)
        {
            var row = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(10d, 5d, 10d, 5d),
                Spacing = 10d
            };

            var timeColumn = new StackLayout { Spacing = 0d };
            foreach (var line in timeLines)
            {
                timeColumn.Children.Add(line);
            }
            row.Children.Add(timeColumn);

            var tripColumn = new StackLayout
            {
                Spacing = 0d,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            foreach (var line in tripLines)
            {
                tripColumn.Children.Add(line);
            }
            row.Children.Add(tripColumn);

            row.Children.Add(new Image
            {
                Source = ImageSource.FromFile("fwdarrow_green.png"),
                Aspect = Aspect.AspectFit,
                HeightRequest = 20d,
                VerticalOptions = LayoutOptions.Center
            });
            return row;
        }
    }
}
