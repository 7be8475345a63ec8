// Stand-in for Microsoft.Maui.Controls' IGestureRecognizer, GestureRecognizer, TapGestureRecognizer and
// TappedEventArgs: a recognizer keeps its Command; there are no touches to recognise.
using System;
using System.Windows.Input;

namespace Microsoft.Maui.Controls
{
    public interface IGestureRecognizer
    {
    }

    public class GestureRecognizer : Element, IGestureRecognizer
    {
    }

    public sealed class TapGestureRecognizer : GestureRecognizer
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TapGestureRecognizer));

        public TapGestureRecognizer()
        {
        }

        public event EventHandler<TappedEventArgs> Tapped;

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }
    }

    public class TappedEventArgs : EventArgs
    {
        public TappedEventArgs(object parameter)
        {
            Parameter = parameter;
        }

        public object Parameter { get; }
    }
}
