/*
 * Declares a C# binding for an Android billing service: one call sends a request Bundle and
 * returns the service's reply Bundle.
 */
using System;
using Android.Views;
using Java.Lang;
using Android.Media;
using Java.Util.Zip;
using Android.Runtime;
using Android.Util;
using Android.Content.Res;
using Android.Content;
using Android.Widget;
using Android.Hardware;
using Android.Locations;
using Java.IO;
using Android.Graphics;




namespace com.android.vending.billing
{
    interface IMarketBillingService : global::Android.OS.IInterface, global::Android.Runtime.IJavaObject, IDisposable
    {
        global::Android.OS.Bundle SendBillingRequest(global::Android.OS.Bundle bundle);
    }
}
