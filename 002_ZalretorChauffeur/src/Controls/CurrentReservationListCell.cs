/*
 * Builds the current-reservation row once in the constructor from the shared ListCellRow layout,
 * binding its labels to the cell's BindingContext. A tap recognizer on the whole row reads
 * DetailsClick when the tap happens, so the command can be bound or changed after the cell is
 * built.
 */
using System.Windows.Input;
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
            // PickupTime is bound twice, once formatted as month/day/year and once as an h:mm
            // AM/PM time, giving two lines in the time column.
            var row = ListCellRow.Reservation(
                new View[]
                {
                    ListCellRow.BoundLabel("rowDateTimeStyle", new Binding("PickupTime", stringFormat: "{0:MM/dd/yyyy}")),
                    ListCellRow.BoundLabel("rowDateTimeStyle", new Binding("PickupTime", stringFormat: "{0:h:mm tt}"))
                },
                new View[]
                {
                    ListCellRow.BoundLabel("actionEndRowLabelStyle", new Binding("ReservationNumber")),
                    ListCellRow.BoundLabel("actionEndRowTextStyle", new Binding("PassengerName")),
                    ListCellRow.BoundLabel("actionEndRowTextStyle", new Binding("PickupFormattedAddress"))
                });

            row.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(OnDetailsClicked) });

            View = row;
        }

        public ICommand DetailsClick
        {
            get { return (ICommand)GetValue(DetailsClickProperty); }
            set { SetValue(DetailsClickProperty, value); }
        }

        private void OnDetailsClicked()
        {
            var command = DetailsClick;
            // The reservation itself is the parameter; a null command, or one that refuses this
            // reservation, makes the tap do nothing.
            if (command != null && command.CanExecute(BindingContext))
            {
                command.Execute(BindingContext);
            }
        }
    }
}
