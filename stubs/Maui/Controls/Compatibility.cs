// Stand-in for Microsoft.Maui.Controls.Compatibility's RelativeLayout and ConstraintExpression (XAML only: the
// stand-in XAML compiler names these types), the Android PageRenderer the app's page renderers derive from,
// Microsoft.Maui.Controls.Platform's ElementChangedEventArgs, and UseMauiCompatibility. Nothing lays out or renders.
using System;
using Microsoft.Maui.Hosting;

namespace Microsoft.Maui.Controls.Compatibility
{
    public class RelativeLayout : Layout
    {
        public RelativeLayout()
        {
        }
    }

    public sealed class ConstraintExpression
    {
        public ConstraintExpression()
        {
        }
    }
}

namespace Microsoft.Maui.Controls.Compatibility.Platform.Android
{
    // A renderer keeps the Android Context it was made with; nothing calls its callbacks here.
    public class PageRenderer
    {
        public PageRenderer(global::Android.Content.Context context)
        {
            Context = context;
        }

        public global::Android.Content.Context Context { get; }

        protected virtual void OnElementChanged(Microsoft.Maui.Controls.Platform.ElementChangedEventArgs<Page> e)
        {
        }

        protected virtual void OnVisibilityChanged(global::Android.Views.View changedView, [global::Android.Runtime.GeneratedEnum] global::Android.Views.ViewStates visibility)
        {
        }
    }
}

namespace Microsoft.Maui.Controls.Platform
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }
}

namespace Microsoft.Maui.Controls.Compatibility.Hosting
{
    public static class AppHostBuilderExtensions
    {
        // The compatibility renderers need no registering here.
        public static MauiAppBuilder UseMauiCompatibility(this MauiAppBuilder builder)
        {
            return builder;
        }
    }
}

namespace Microsoft.Maui.Controls.Shapes
{
    // The app imports this namespace and uses nothing in it; this type makes the namespace exist.
    public abstract class Shape : View
    {
    }
}

namespace Microsoft.Maui.Controls.Handlers.Compatibility
{
    // The app imports this namespace and uses nothing in it; this type makes the namespace exist.
    public abstract class ViewRenderer
    {
    }
}
