// Stand-in for the store's in-app billing service, which the device holds for the action
// com.android.vending.billing.MarketBillingService.BIND. It answers every request unpaid
// (RESPONSE_CODE 1, user cancelled); only a test's own call to Pays makes it answer 0.
using System;
using Android.OS;

namespace InAppBilling.Lib
{
    public class MarketBillingService : Java.Lang.Object, IBinder
    {
        public const string Action = "com.android.vending.billing.MarketBillingService.BIND";

        public static bool Pays { get; set; }

        public Bundle SendBillingRequest(Bundle request)
        {
            int code = Pays ? 0 : 1;
            Console.WriteLine("billing: " + request.GetString("BILLING_REQUEST") + " " + request.GetString("ITEM_ID") + " for " + request.GetString("PACKAGE_NAME") + ": RESPONSE_CODE " + code);
            Bundle reply = new Bundle();
            reply.PutInt("RESPONSE_CODE", code);
            return reply;
        }
    }
}
