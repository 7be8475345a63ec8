// Stand-in for ObservableObject, the base of the app's ViewModelBase (reached through `using OpenNETCF.MVVM`; not served here):
// raises INotifyPropertyChanged.PropertyChanged for a property name.

using System.ComponentModel;

namespace OpenNETCF.MVVM
{
    public class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
