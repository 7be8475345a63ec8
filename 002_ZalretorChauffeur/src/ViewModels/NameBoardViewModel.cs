/*
 * Holds the name shown on a name board and a back command. Setting NameBoardName raises a change
 * notification so bindings pick up the new value.
 */
using Zalretor.Chauffeur.Services.Platform;
using Microsoft.Maui.Controls;
using OpenNETCF.MVVM;
using System.Windows.Input;

namespace Zalretor.Chauffeur.ViewModels
{
    internal class NameBoardViewModel : ViewModelBase
    {
        private string m_name;

        public string NameBoardName
        {
            get { return m_name; }
            set
            {
                m_name = value;
                RaisePropertyChanged(nameof(NameBoardName));
            }
        }

        public ICommand OnBackClicked
        { get
            {
                // The command parameter is ignored, and each read builds a new Command.
                return new Command((o) =>
                {
                    NavigationService.NavigateBack(animate: true);
                });
            }
        }
    }
}
