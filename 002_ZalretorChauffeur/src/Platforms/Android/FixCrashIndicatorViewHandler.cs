/*
 * Defines two Android page renderers that lock the hosting MainActivity to landscape or portrait,
 * and a handler that connects a MAUI IIndicatorView to the platform MauiPageControl. Each renderer
 * sets the orientation when its page element is attached and again whenever its view becomes
 * visible. Returning to a page therefore restores its orientation after another page has changed
 * it. The handler's mapper sends each indicator property change to a static method that calls
 * UpdateIndicatorCount, UpdatePosition or ResetIndicators on the platform control.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls.Handlers.Compatibility;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using AGraphics = Android.Graphics;
using AView = Android.Views;
using System;
using Microsoft.Maui.Graphics;

namespace Zalretor.Chauffeur.Platforms.Android;

public class LandscapePageRenderer : Microsoft.Maui.Controls.Compatibility.Platform.Android.PageRenderer
{
    public LandscapePageRenderer(global::Android.Content.Context context) : base(context)
    {
    }

    protected override void OnElementChanged(Microsoft.Maui.Controls.Platform.ElementChangedEventArgs<Microsoft.Maui.Controls.Page> e)
    {
        // After the base handling, the direct cast to MainActivity throws InvalidCastException if
        // Context is any other type.
        base.OnElementChanged(e);
        ((MainActivity)this.Context).RequestedOrientation = global::Android.Content.PM.ScreenOrientation.Landscape;
    }

    protected override void OnVisibilityChanged(global::Android.Views.View changedView, [global::Android.Runtime.GeneratedEnum] global::Android.Views.ViewStates visibility)
    {
        // Only the Visible state sets the orientation; hiding the page leaves it for the next
        // visible page to set.
        if (visibility == global::Android.Views.ViewStates.Visible)
        {
            ((MainActivity)this.Context).RequestedOrientation = global::Android.Content.PM.ScreenOrientation.Landscape;
        }
        base.OnVisibilityChanged(changedView, visibility);
    }
}

public class PortraitPageRenderer : Microsoft.Maui.Controls.Compatibility.Platform.Android.PageRenderer
{
    public PortraitPageRenderer(global::Android.Content.Context context) : base(context)
    {
    }

    protected override void OnElementChanged(Microsoft.Maui.Controls.Platform.ElementChangedEventArgs<Microsoft.Maui.Controls.Page> e)
    {
        base.OnElementChanged(e);
        ((MainActivity)this.Context).RequestedOrientation = global::Android.Content.PM.ScreenOrientation.Portrait;
    }

    protected override void OnVisibilityChanged(global::Android.Views.View changedView, [global::Android.Runtime.GeneratedEnum] global::Android.Views.ViewStates visibility)
    {
        if (visibility == global::Android.Views.ViewStates.Visible)
        {
            ((MainActivity)this.Context).RequestedOrientation = global::Android.Content.PM.ScreenOrientation.Portrait;
        }
        base.OnVisibilityChanged(changedView, visibility);
    }
}

public sealed class FixCrashIndicatorViewHandler : ViewHandler<IIndicatorView, MauiPageControl>, IIndicatorViewHandler
{
    /// <summary>
    /// The mapper starts from ViewHandler.ViewMapper, so common view properties still map, and then
    /// adds the indicator-specific entries.
    /// </summary>
    public static readonly IPropertyMapper<IIndicatorView, IIndicatorViewHandler> Mapper = new PropertyMapper<IIndicatorView, IIndicatorViewHandler>(ViewHandler.ViewMapper)
    {
        [nameof(IIndicatorView.Count)] = MapCount,
        [nameof(IIndicatorView.Position)] = MapPosition,
        [nameof(IIndicatorView.HideSingle)] = MapHideSingle,
        [nameof(IIndicatorView.MaximumVisible)] = MapMaximumVisible,
        [nameof(IIndicatorView.IndicatorSize)] = MapIndicatorSize,
        [nameof(IIndicatorView.IndicatorColor)] = MapIndicatorColor,
        [nameof(IIndicatorView.SelectedIndicatorColor)] = MapSelectedIndicatorColor,
        [nameof(IIndicatorView.IndicatorsShape)] = MapIndicatorShape,
    };

    public static readonly CommandMapper<IIndicatorView, IIndicatorViewHandler> CommandMapper =
        new(ViewHandler.ViewCommandMapper);

    public FixCrashIndicatorViewHandler() : base(Mapper, null)
    {
    }

    /// <summary>
    /// These explicit implementations let the static mappers reach the typed virtual and platform
    /// views through IIndicatorViewHandler.
    /// </summary>
    IIndicatorView IIndicatorViewHandler.VirtualView => VirtualView;

    MauiPageControl IIndicatorViewHandler.PlatformView => PlatformView;

    protected override MauiPageControl CreatePlatformView()
    {
        var view = new MauiPageControl(Context);
        return view;
    }

    protected override void ConnectHandler(MauiPageControl platformView)
    {
        base.ConnectHandler(platformView);

        // This link, made after the base connect, lets the platform control read count, position
        // and styling from the virtual view. DisconnectHandler passes null to break it.
        platformView?.SetIndicatorView(VirtualView);
    }

    protected override void DisconnectHandler(MauiPageControl platformView)
    {
        base.DisconnectHandler(platformView);

        platformView?.SetIndicatorView(null);
    }

    /// <summary>
    /// Count, HideSingle and MaximumVisible all affect how many indicators are shown, so all three
    /// call UpdateIndicatorCount.
    /// </summary>
    public static void MapCount(IIndicatorViewHandler handler, IIndicatorView indicator) =>
        handler.PlatformView.UpdateIndicatorCount();

    public static void MapPosition(IIndicatorViewHandler handler, IIndicatorView indicator) =>
        handler.PlatformView.UpdatePosition();

    public static void MapHideSingle(IIndicatorViewHandler handler, IIndicatorView indicator) =>
        handler.PlatformView.UpdateIndicatorCount();

    public static void MapMaximumVisible(IIndicatorViewHandler handler, IIndicatorView indicator) =>
        handler.PlatformView.UpdateIndicatorCount();

    /// <summary>
    /// Size, color and shape changes all go through ResetIndicators. These mappers use PlatformView
    /// without a null check, so the handler must be connected when they run.
    /// </summary>
    public static void MapIndicatorSize(IIndicatorViewHandler handler, IIndicatorView indicator) =>
        handler.PlatformView.ResetIndicators();

    public static void MapIndicatorColor(IIndicatorViewHandler handler, IIndicatorView indicator) =>
        handler.PlatformView.ResetIndicators();

    public static void MapSelectedIndicatorColor(IIndicatorViewHandler handler, IIndicatorView indicator) =>
        handler.PlatformView.ResetIndicators();

    public static void MapIndicatorShape(IIndicatorViewHandler handler, IIndicatorView indicator) =>
        handler.PlatformView.ResetIndicators();
}
