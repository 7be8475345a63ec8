// Stand-in for Microsoft.Maui's (Microsoft.Maui.Core) handler plumbing that the app's FixCrashIndicatorViewHandler
// uses: IIndicatorView (and IShape, which Microsoft.Maui.Core puts in Microsoft.Maui.Graphics), the property and command mappers, ViewHandler and ViewHandler<TVirtualView, TPlatformView>,
// IIndicatorViewHandler, and the Android MauiPageControl. Mappers keep their entries; no handler is ever connected
// to a view here (there is no platform to draw on), so VirtualView, PlatformView and Context stay null.
using System;
using System.Collections.Generic;
using Microsoft.Maui.Graphics;

namespace Microsoft.Maui
{
    public interface IIndicatorView
    {
        int Count { get; }

        int Position { get; set; }

        bool HideSingle { get; }

        int MaximumVisible { get; }

        double IndicatorSize { get; }

        Paint IndicatorColor { get; }

        Paint SelectedIndicatorColor { get; }

        IShape IndicatorsShape { get; }
    }

    public interface IPropertyMapper
    {
    }

    public interface IPropertyMapper<in TVirtualView, in TViewHandler> : IPropertyMapper
    {
    }

    // A mapper keeps the mappers it extends and its own entries.
    public class PropertyMapper : IPropertyMapper
    {
        private readonly IPropertyMapper[] m_chained;

        public PropertyMapper(params IPropertyMapper[] chained)
        {
            m_chained = chained ?? Array.Empty<IPropertyMapper>();
        }

        internal IReadOnlyList<IPropertyMapper> Chained => m_chained;
    }

    public class PropertyMapper<TVirtualView, TViewHandler> : PropertyMapper, IPropertyMapper<TVirtualView, TViewHandler>
    {
        private readonly Dictionary<string, Action<TViewHandler, TVirtualView>> m_entries = new Dictionary<string, Action<TViewHandler, TVirtualView>>();

        public PropertyMapper(params IPropertyMapper[] chained)
            : base(chained)
        {
        }

        public Action<TViewHandler, TVirtualView> this[string key]
        {
            get { return m_entries.TryGetValue(key, out var action) ? action : null; }
            set { m_entries[key] = value; }
        }
    }

    public class CommandMapper
    {
        public CommandMapper()
        {
        }

        public CommandMapper(CommandMapper chained)
        {
            Chained = chained;
        }

        internal CommandMapper Chained { get; }
    }

    public class CommandMapper<TVirtualView, TViewHandler> : CommandMapper
    {
        public CommandMapper(CommandMapper chained)
            : base(chained)
        {
        }
    }
}

namespace Microsoft.Maui.Graphics
{
    public interface IShape
    {
    }
}

namespace Microsoft.Maui.Handlers
{
    using Microsoft.Maui.Platform;

    public abstract class ViewHandler
    {
        public static readonly IPropertyMapper ViewMapper = new PropertyMapper();

        public static readonly CommandMapper ViewCommandMapper = new CommandMapper();
    }

    public abstract class ViewHandler<TVirtualView, TPlatformView> : ViewHandler where TVirtualView : class where TPlatformView : class
    {
        protected readonly IPropertyMapper _mapper;
        protected readonly CommandMapper _commandMapper;

        protected ViewHandler(IPropertyMapper mapper, CommandMapper commandMapper = null)
        {
            _mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _commandMapper = commandMapper;
        }

        public TVirtualView VirtualView { get; }

        public TPlatformView PlatformView { get; }

        // The Android Context of the platform view.
        public global::Android.Content.Context Context { get; }

        protected abstract TPlatformView CreatePlatformView();

        protected virtual void ConnectHandler(TPlatformView platformView)
        {
        }

        protected virtual void DisconnectHandler(TPlatformView platformView)
        {
        }
    }

    public interface IIndicatorViewHandler
    {
        IIndicatorView VirtualView { get; }

        MauiPageControl PlatformView { get; }
    }
}

namespace Microsoft.Maui.Platform
{
    // Android's page-indicator view: keeps its Context and indicator view; there is nothing to draw.
    public class MauiPageControl
    {
        public MauiPageControl(global::Android.Content.Context context)
        {
            Context = context;
        }

        public global::Android.Content.Context Context { get; }

        internal IIndicatorView IndicatorView { get; private set; }

        public void SetIndicatorView(IIndicatorView indicatorView)
        {
            IndicatorView = indicatorView;
        }

        public void UpdateIndicatorCount()
        {
        }

        public void UpdatePosition()
        {
        }

        public void ResetIndicators()
        {
        }
    }
}
