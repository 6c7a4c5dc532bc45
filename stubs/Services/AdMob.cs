// Stand-in for the AdMob SDK's ad classes (com.google.ads): a banner view whose LoadAd shows a
// banner line, and an interstitial that is ready once loaded and shown once.
using System;
using Android.App;
using Android.Content;
using Android.Widget;

namespace Com.Google.Ads
{
    public class AdRequest
    {
    }

    public class AdView : RelativeLayout
    {
        public AdView(Context context) : base(context)
        {
        }

        public void LoadAd(AdRequest request)
        {
            RemoveAllViews();
            AddView(new TextView(Context) { Text = "AdMob banner" });
        }
    }

    public class InterstitialAd
    {
        public InterstitialAd(Activity activity, string adUnitId)
        {
        }

        public bool IsReady { get; private set; }

        public void LoadAd(AdRequest request)
        {
            IsReady = true;
            Console.WriteLine("ad: interstitial loaded");
        }

        public void Show()
        {
            IsReady = false;
            Console.WriteLine("ad: interstitial shown");
        }
    }
}
