/*
 * Shows two tappable override elements. Each tap briefly swaps the element's style to a selected
 * look, then reverts it, and passes a target trip state to a bound command: ChauffeurEnRoute for
 * the first element and PassengerBoarded for the second. The parent supplies that command and the
 * current trip through the bindable properties below. Without a bound command, a tap only flashes
 * the element.
 */
using Zalretor.Chauffeur.Constants;
using System.Windows.Input;

namespace Zalretor.Chauffeur.Controls;

public partial class OverrideContent : StackLayout
{
	public OverrideContent()
	{
		// override1 and override2 are assigned by the XAML-generated InitializeComponent, so the
		// gesture recognizers can only be attached after this call.
		InitializeComponent();

        var tap1 = new TapGestureRecognizer
        {
            Command = new Command(() => OnOverride1Click())
        };
        override1.GestureRecognizers.Add(tap1);

        var tap2 = new TapGestureRecognizer
        {
            Command = new Command(() => OnOverride2Click())
        };
        override2.GestureRecognizers.Add(tap2);
    }

    private void OnOverride1Click()
    {
        // The style is looked up in this control's own Resources, and the "as" cast yields null if
        // the key holds something other than a Style.
        override1.Style = this.Resources["overrideButtonSelected"] as Style;

        // A one-shot 75 ms timer reverts the style, so the selected look shows as a short press
        // flash rather than a lasting toggle.
        Device.StartTimer(TimeSpan.FromMilliseconds(75), () =>
        {
            // Update the background color after delay.
            override1.Style = this.Resources["overrideButton"] as Style;

            // Return false to stop the timer and not repeat.
            return false;
        });

        // The command is optional, and its CanExecute lets the owner refuse the transition.
        if (TripStateChangeCommand != null && TripStateChangeCommand.CanExecute(TripProcessState.ChauffeurEnRoute))
        {
            TripStateChangeCommand.Execute(TripProcessState.ChauffeurEnRoute);
        }
    }

    private void OnOverride2Click()
    {
        override2.Style = this.Resources["overrideButtonSelected"] as Style;

        Device.StartTimer(TimeSpan.FromMilliseconds(75), () =>
        {
            // Update the background color after delay.
            override2.Style = this.Resources["overrideButton"] as Style;

            // Return false to stop the timer and not repeat.
            return false;
        });
        if (TripStateChangeCommand != null && TripStateChangeCommand.CanExecute(TripProcessState.ChauffeurEnRoute))
        {
            TripStateChangeCommand.Execute(TripProcessState.PassengerBoarded);
        }
    }

    /// <summary>
    /// Starts as NoActiveTrip until a binding sets it, and changes flow only from the source into
    /// this control.
    /// </summary>
    public static readonly BindableProperty TripStateProperty = BindableProperty.Create("TripState", typeof(TripProcessState), typeof(OverrideContent), TripProcessState.NoActiveTrip, BindingMode.OneWay);
    public TripProcessState TripState
    {
        get => (TripProcessState)GetValue(TripStateProperty);
        set => SetValue(TripStateProperty, value);
    }

    /// <summary>
    /// There is no default value, so the command stays null until a parent binds one.
    /// </summary>
    public static readonly BindableProperty TripStateChangeCommandProperty = BindableProperty.Create(nameof(TripStateChangeCommand), typeof(ICommand), typeof(OverrideContent));
    public ICommand TripStateChangeCommand
    {
        get => (ICommand)GetValue(TripStateChangeCommandProperty);
        set => SetValue(TripStateChangeCommandProperty, value);
    }
}
