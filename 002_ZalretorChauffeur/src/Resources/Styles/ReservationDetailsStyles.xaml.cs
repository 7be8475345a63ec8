/*
 * Code-behind for a XAML resource dictionary of reservation-detail styles.
 */
using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Resources.Styles
{
    public partial class ReservationDetailsStyles : ResourceDictionary
    {
        public ReservationDetailsStyles()
        {
            // Loads the styles declared in the XAML.
            InitializeComponent();
        }
    }
}
