using Android.App;
using Android.Content;
using Android.OS;
using Firebase;
using Firebase.Messaging;
using Maui.GoogleMaps.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Maui;
using Microsoft.Maui.Controls.Compatibility.Hosting;
using Microsoft.Maui.Controls.Hosting;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.LifecycleEvents;
using OpenNETCF.IoC;
#if ANDROID
using Zalretor.Chauffeur.Platforms.Android;
using Microsoft.Identity.Client;
using Plugin.Firebase.Core.Platforms.Android;
#endif

namespace Zalretor.Chauffeur;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder
            .UseMauiApp<App>()
            .RegisterFirebaseServices()
            .ConfigureLifecycleEvents(events =>
            {
                events.AddAndroid(platform =>
                {
                    platform.OnActivityResult((activity, rc, result, data) =>
                    {
                        if (rc != 4711) // so we are not interfearing with Xamarin.Auth
                        {
                            AuthenticationContinuationHelper.SetAuthenticationContinuationEventArgs(rc, result, data);
                        }
                    });
                });
            }).ConfigureMauiHandlers(handlers =>
            {
                handlers.AddHandler<Microsoft.Maui.Controls.IndicatorView, FixCrashIndicatorViewHandler>();
            })
            .ConfigureFonts(fonts =>
            {
                fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
                fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
                fonts.AddFont("MyriadPro_LightCond.otf", "MyriadPro-LightCond");
                fonts.AddFont("MyriadPro_SemiboldCond.otf", "MyriadPro-SemiboldCond");
            });

        builder.UseMauiCompatibility();
        builder.UseGoogleMaps();
        builder.Logging.AddDebug();

        return builder.Build();
    }

    /// <summary>
    /// Per https://github.com/CrossGeeks/FirebasePushNotificationPlugin#platform-items-link
    /// </summary>
    private static MauiAppBuilder RegisterFirebaseServices(this MauiAppBuilder builder)
    {
        builder.ConfigureLifecycleEvents(events => {
            events.AddAndroid(android => android.OnCreate((activity, _) =>
                    CrossFirebase.Initialize(activity)));
        });
        return builder;
    }
}
