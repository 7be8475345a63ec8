using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Controls
{
    /// <summary>
    /// A row of the market reservations list (its BindingContext is a MarketReservation): pick-up date and time,
    /// reservation number, vehicle type, price and where it picks up and drops off. Selecting the row opens it
    /// (the list's SelectedItem is bound).
    /// </summary>
    public class MarketReservationListCell : ViewCell
    {
        public MarketReservationListCell()
        {
            var row = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(10d, 5d, 10d, 5d),
                Spacing = 10d
            };

            var timeColumn = new StackLayout { Spacing = 0d };
            timeColumn.Children.Add(BoundLabel("rowDateTimeStyle", new Binding("PickupDateTime", stringFormat: "{0:MM/dd/yyyy}")));
            timeColumn.Children.Add(BoundLabel("rowDateTimeStyle", new Binding("PickupDateTime", stringFormat: "{0:h:mm tt}")));
            timeColumn.Children.Add(BoundLabel("actionEndRowTextStyle", new Binding("Price")));
            row.Children.Add(timeColumn);

            var tripColumn = new StackLayout
            {
                Spacing = 0d,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            tripColumn.Children.Add(BoundLabel("actionEndRowLabelStyle", new Binding("ReservationNumber")));
            tripColumn.Children.Add(BoundLabel("actionEndRowTextStyle", new Binding("VehicleType")));
            tripColumn.Children.Add(BoundLabel("actionEndRowTextStyle", new Binding("PickupInformation")));
            tripColumn.Children.Add(BoundLabel("actionEndRowTextStyle", new Binding("DropoffInformation")));
            row.Children.Add(tripColumn);

            row.Children.Add(new Image
            {
                Source = ImageSource.FromFile("fwdarrow_green.png"),
                Aspect = Aspect.AspectFit,
                HeightRequest = 20d,
                VerticalOptions = LayoutOptions.Center
            });

            View = row;
        }

        private static Label BoundLabel(string styleKey, Binding textBinding)
        {
            var label = new Label();
            label.SetDynamicResource(VisualElement.StyleProperty, styleKey);
            label.SetBinding(Label.TextProperty, textBinding);
            return label;
        }
    }
}
