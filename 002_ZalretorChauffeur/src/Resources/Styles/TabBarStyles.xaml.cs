/*
 * Code-behind for a XAML resource dictionary of tab-bar styles.
 */
using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.Resources.Styles
{
    public partial class TabBarStyles : ResourceDictionary
    {
        public TabBarStyles()
        {
            InitializeComponent();
        }
    }
}
