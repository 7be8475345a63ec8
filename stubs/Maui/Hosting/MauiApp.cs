// Stand-in for Microsoft.Maui.Hosting's MauiApp, MauiAppBuilder, IMauiHandlersCollection, IFontCollection and
// their builder extensions, and Microsoft.Maui.Controls.Hosting's UseMauiApp. The builder keeps what it is told
// (handlers, fonts, lifecycle delegates, logging services); Build() creates the app, makes it Application.Current and calls its
// CreateWindow, as MAUI's start does.
using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls;

namespace Microsoft.Maui.Hosting
{
    public sealed class MauiApp
    {
        internal MauiApp()
        {
        }

        public static MauiAppBuilder CreateBuilder()
        {
            return new MauiAppBuilder();
        }
    }

    public sealed class MauiAppBuilder
    {
        private readonly ServiceCollection m_services = new ServiceCollection();
        private readonly MauiHandlersCollection m_handlers = new MauiHandlersCollection();
        private readonly FontCollection m_fonts = new FontCollection();
        private Func<Application> m_createApp;

        internal MauiAppBuilder()
        {
            // Logging setup lands in a service collection that Build never turns into a provider,
            // unlike MAUI, which builds its services from it.
            Logging = new LoggingBuilder(m_services);
        }

        public ILoggingBuilder Logging { get; }

        internal MauiHandlersCollection Handlers => m_handlers;

        internal FontCollection Fonts => m_fonts;

        internal Microsoft.Maui.LifecycleEvents.LifecycleBuilder LifecycleEvents { get; } = new Microsoft.Maui.LifecycleEvents.LifecycleBuilder();

        public MauiApp Build()
        {
            if (m_createApp == null)
            {
                throw new InvalidOperationException("No application was given: call UseMauiApp<TApp>() before Build().");
            }
            var app = m_createApp();
            Application.Current = app;
            app.CallCreateWindow(null);
            return new MauiApp();
        }

        internal void SetApplication(Func<Application> createApp)
        {
            m_createApp = createApp;
        }

        private sealed class LoggingBuilder : ILoggingBuilder
        {
            public LoggingBuilder(IServiceCollection services)
            {
                Services = services;
            }

            public IServiceCollection Services { get; }
        }
    }

    public interface IMauiHandlersCollection
    {
        IMauiHandlersCollection AddHandler<TType, TTypeRender>();
    }

    public interface IFontCollection
    {
        IFontCollection AddFont(string filename, string alias);
    }

    // Which handler type stands for which element type.
    internal sealed class MauiHandlersCollection : IMauiHandlersCollection
    {
        private readonly Dictionary<Type, Type> m_handlers = new Dictionary<Type, Type>();

        public IMauiHandlersCollection AddHandler<TType, TTypeRender>()
        {
            // The pairing is only recorded in this stub; MAUI registers the handler so that it
            // creates the platform view for that element type.
            m_handlers[typeof(TType)] = typeof(TTypeRender);
            return this;
        }
    }

    // The font files by alias.
    internal sealed class FontCollection : IFontCollection
    {
        private readonly Dictionary<string, string> m_fonts = new Dictionary<string, string>();

        public IFontCollection AddFont(string filename, string alias)
        {
            // Fonts are only recorded here and never loaded, unlike MAUI, which registers the file
            // so that FontFamily can name it by alias.
            m_fonts[alias ?? filename] = filename;
            return this;
        }
    }

    public static class MauiHandlersMauiAppBuilderExtensions
    {
        public static MauiAppBuilder ConfigureMauiHandlers(this MauiAppBuilder builder, Action<IMauiHandlersCollection> configureDelegate)
        {
            configureDelegate?.Invoke(builder.Handlers);
            return builder;
        }
    }

    public static class FontsMauiAppBuilderExtensions
    {
        public static MauiAppBuilder ConfigureFonts(this MauiAppBuilder builder, Action<IFontCollection> configureDelegate)
        {
            configureDelegate?.Invoke(builder.Fonts);
            return builder;
        }
    }
}

namespace Microsoft.Maui.Controls.Hosting
{
    using Microsoft.Maui.Hosting;

    public static class AppHostBuilderExtensions
    {
        public static MauiAppBuilder UseMauiApp<TApp>(this MauiAppBuilder builder) where TApp : Application, new()
        {
            builder.SetApplication(() => new TApp());
            return builder;
        }
    }
}
