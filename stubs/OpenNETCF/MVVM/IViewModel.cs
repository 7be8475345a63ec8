// Stand-in for OpenNETCF.MVVM's IViewModel (OpenNETCF.MVVM, not served here): the mark of a view model, with no members of its own.

using System.ComponentModel;

namespace OpenNETCF.MVVM
{
    public interface IViewModel : INotifyPropertyChanged
    {
    }
}
