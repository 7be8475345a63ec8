using System;
using Android.App;
using Android.Runtime;
using Microsoft.Maui;
using Microsoft.Maui.Hosting;
using OpenNETCF.IoC;
using Zalretor.Chauffeur.Interfaces;
using Zalretor.Chauffeur.Platform;

namespace Zalretor.Chauffeur;

// The Android entry of the app: Android creates it, and its OnCreate builds the MAUI app (which creates App).
[Application]
public class MainApplication : MauiApplication
{
    public MainApplication(IntPtr handle, JniHandleOwnership ownership)
        : base(handle, ownership)
    {
        // App's first line asks for the platform's services
        RootWorkItem.Services.Add<IPlatform>(new AndroidPlatform());
    }

    protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();
}
