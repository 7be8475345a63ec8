using System.Windows.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Controls
{
    /// <summary>
    /// A row of the current reservations list (its BindingContext is a CurrentReservationComposite): pick-up date and time,
    /// reservation number, passenger and pick-up address; tapping the row runs DetailsClick with the reservation.
    /// </summary>
    public class CurrentReservationListCell : ViewCell
    {
        public static readonly BindableProperty DetailsClickProperty = BindableProperty.Create("DetailsClick", typeof(ICommand), typeof(CurrentReservationListCell), null, BindingMode.OneWay);

        public CurrentReservationListCell()
        {
            var row = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(10d, 5d, 10d, 5d),
                Spacing = 10d
            };

            var timeColumn = new StackLayout { Spacing = 0d };
            timeColumn.Children.Add(BoundLabel("rowDateTimeStyle", new Binding("PickupTime", stringFormat: "{0:MM/dd/yyyy}")));
            timeColumn.Children.Add(BoundLabel("rowDateTimeStyle", new Binding("PickupTime", stringFormat: "{0:h:mm tt}")));
            row.Children.Add(timeColumn);

            var tripColumn = new StackLayout
            {
                Spacing = 0d,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            tripColumn.Children.Add(BoundLabel("actionEndRowLabelStyle", new Binding("ReservationNumber")));
            tripColumn.Children.Add(BoundLabel("actionEndRowTextStyle", new Binding("PassengerName")));
            tripColumn.Children.Add(BoundLabel("actionEndRowTextStyle", new Binding("PickupFormattedAddress")));
            row.Children.Add(tripColumn);

            row.Children.Add(new Image
            {
                Source = ImageSource.FromFile("fwdarrow_green.png"),
                Aspect = Aspect.AspectFit,
                HeightRequest = 20d,
                VerticalOptions = LayoutOptions.Center
            });

            row.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(OnDetailsClicked) });

            View = row;
        }

        public ICommand DetailsClick
        {
            get { return (ICommand)GetValue(DetailsClickProperty); }
            set { SetValue(DetailsClickProperty, value); }
        }

        private static Label BoundLabel(string styleKey, Binding textBinding)
        {
            var label = new Label();
            label.SetDynamicResource(VisualElement.StyleProperty, styleKey);
            label.SetBinding(Label.TextProperty, textBinding);
            return label;
        }

        private void OnDetailsClicked()
        {
            var command = DetailsClick;
            if (command != null && command.CanExecute(BindingContext))
            {
                command.Execute(BindingContext);
            }
        }
    }
}
