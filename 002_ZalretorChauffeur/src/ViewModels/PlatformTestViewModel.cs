/*
 * Backs the maintenance page; its one action, NavBackClicked, builds a new command on each read,
 * and that command navigates back through NavigationService.
 */
using Microsoft.Maui.Controls;
using OpenNETCF.MVVM;
using System.Windows.Input;

namespace Zalretor.Chauffeur.ViewModels
{
    /// <summary>
    /// The maintenance page (PlatformTestView).
    /// </summary>
    public class PlatformTestViewModel : ViewModelBase
    {
        public PlatformTestViewModel()
            : base()
        {
        }

        public ICommand NavBackClicked
        {
            get
            {
                return new Command(async () =>
                {
                    await NavigationService.NavigateBack(true);
                });
            }
        }
    }
}
