/*
 * Code-behind for a XAML resource dictionary of reservation-map styles.
 */
using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Resources.Styles
{
    public partial class ReservationMapStyles : ResourceDictionary
    {
        public ReservationMapStyles()
        {
            InitializeComponent();
        }
    }
}
