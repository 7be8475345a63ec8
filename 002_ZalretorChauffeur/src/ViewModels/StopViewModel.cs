/*
 * Wraps one LocalStop for a stop row; each property reads the stop on every access. The address
 * command copies the address to the clipboard and confirms with an alert.
 */
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Controls;
using System.Windows.Input;
using Zalretor.Chauffeur.Entities;

namespace Zalretor.Chauffeur.ViewModels
{
    /// <summary>
    /// One stop of a current reservation, as a StopContent shows it.
    /// </summary>
    public class StopViewModel
    {
        private readonly LocalStop m_stop;

        public StopViewModel(LocalStop stop)
        {
            // A null stop is replaced by an empty LocalStop, so none of the property getters
            // dereference null.
            m_stop = stop ?? new LocalStop();
        }

        public double? Latitude => m_stop.Latitude;

        public double? Longitude => m_stop.Longitude;

        public string StopName => m_stop.Name;

        public string StopAddress => m_stop.FormattedAddress;

        public string StopDescription => m_stop.Description;

        public bool StopIsHighlighted => m_stop.IsHighlighted;

        // copies the stop's address for pasting into another app
        public ICommand OnStopAddressClicked
        {
            get
            {
                return new Command(async () =>
                {
                    // A blank or whitespace-only address does nothing: no text reaches the
                    // clipboard and no alert is shown.
                    if (!string.IsNullOrWhiteSpace(StopAddress))
                    {
                        await Clipboard.Default.SetTextAsync(StopAddress);
                        await OpenNETCF.MVVM.NavigationService.DisplayAlert("Copied to Clipboard", StopAddress, "OK");
                    }
                });
            }
        }
    }
}
