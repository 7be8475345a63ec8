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
            View = ListCellRow.Reservation(
                new View[]
                {
                    ListCellRow.BoundLabel("rowDateTimeStyle", new Binding("PickupDateTime", stringFormat: "{0:MM/dd/yyyy}")),
                    ListCellRow.BoundLabel("rowDateTimeStyle", new Binding("PickupDateTime", stringFormat: "{0:h:mm tt}")),
                    ListCellRow.BoundLabel("actionEndRowTextStyle", new Binding("Price"))
                },
                new View[]
                {
                    ListCellRow.BoundLabel("actionEndRowLabelStyle", new Binding("ReservationNumber")),
                    ListCellRow.BoundLabel("actionEndRowTextStyle", new Binding("VehicleType")),
                    ListCellRow.BoundLabel("actionEndRowTextStyle", new Binding("PickupInformation")),
                    ListCellRow.BoundLabel("actionEndRowTextStyle", new Binding("DropoffInformation"))
                });
        }
    }
}
