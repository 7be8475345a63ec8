// Stand-in for Microsoft.Maui.Controls' IGestureRecognizer, GestureRecognizer, TapGestureRecognizer and
// TappedEventArgs: a recognizer keeps its Command and CommandParameter; SendTapped does what a tap on its view does.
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
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(TapGestureRecognizer));

        public TapGestureRecognizer()
        {
        }

        public event EventHandler<TappedEventArgs> Tapped;

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        // A tap on the view: runs the Command with the CommandParameter, then raises Tapped with the view as sender.
        public void SendTapped(View sender)
        {
            var parameter = CommandParameter;
            if (Command != null && Command.CanExecute(parameter))
            {
                Command.Execute(parameter);
            }
            Tapped?.Invoke(sender, new TappedEventArgs(parameter));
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
