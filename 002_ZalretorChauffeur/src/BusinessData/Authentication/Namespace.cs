// Views/MarketReservationsView.xaml.cs imports this namespace; it has no types of its own yet.
namespace Zalretor.BusinessData.Authentication { }
