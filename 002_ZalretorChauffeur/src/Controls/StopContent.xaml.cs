/*
 * Turns a tap anywhere on this control into a call of a bindable command, passing the control's
 * binding context as the command parameter.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Text;
using System;
using System.Windows.Input;

namespace Zalretor.Chauffeur.Controls
{
    public partial class StopContent
    {
        /// <summary>
        /// The command defaults to null and binds one-way, so it flows only from the source into
        /// the control.
        /// </summary>
        public static readonly BindableProperty MapClickProperty = BindableProperty.Create(
                    "OnStopMapClicked",
                    typeof(ICommand),
                    typeof(StopContent), null, BindingMode.OneWay);

        public StopContent()
        {
            InitializeComponent();
            // The recognizer is attached to the whole control rather than to a child element.
            var mapRecognizer = new TapGestureRecognizer();
            mapRecognizer.Tapped += MapRecognizer_Tapped;
            GestureRecognizers.Add(mapRecognizer);
        }

        private void MapRecognizer_Tapped(object? sender, EventArgs e)
        {
            // When no command is bound, a tap does nothing.
            if (MapClick != null && MapClick.CanExecute(sender))
            {
                MapClick.Execute(BindingContext);
            }
        }
        public ICommand MapClick
        {
            get => (ICommand)GetValue(MapClickProperty);
            set => SetValue(MapClickProperty, value);
        }
    }
}
