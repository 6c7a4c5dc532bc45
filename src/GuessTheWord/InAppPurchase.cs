/*
 * Buys game points through the store's billing service. The constructor binds the service with
 * this object as the connection. OnServiceConnected stores the binder that InAppBilling uses
 * later, so a purchase depends on that callback having run first, and OnServiceDisconnected clears
 * it again. InAppBilling sends one synchronous REQUEST_PURCHASE bundle. On response code 0 it adds
 * the points of the product chosen in GameManager.productID and refreshes the status; any other
 * code shows a message instead.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using com.android.vending.billing;

namespace GuessTheWord
{
    /// <summary>
    /// Binds the store's billing service when created and buys points through it.
    /// </summary>
    class InAppPurchase : Java.Lang.Object, IServiceConnection
    {
        IMarketBillingService service;

        // Points of each product, indexed by GameManager.productID (1 to 4).
        static long[] productPoints = new long[] { 0, 8, 40, 100, 550 };

        public InAppPurchase()
        {
            LayoutManager.activityLayout.BindService(new Intent("com.android.vending.billing.MarketBillingService.BIND"), this, Bind.AutoCreate);
        }

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            this.service = service.JavaCast<IMarketBillingService>();
        }

        public void OnServiceDisconnected(ComponentName name)
        {
            service = null;
        }

        public void InAppBilling(string itemId)
        {
            Bundle request = new Bundle();
            request.PutString("BILLING_REQUEST", "REQUEST_PURCHASE");
            request.PutInt("API_VERSION", 1);
            request.PutString("PACKAGE_NAME", LayoutManager.activityLayout.PackageName);
            request.PutString("ITEM_ID", itemId);
            Bundle response = service.SendBillingRequest(request);
            int responseCode = response.GetInt("RESPONSE_CODE");
            Console.WriteLine("Billing response: " + responseCode);
            // 0 is RESULT_OK; any other code credits nothing.
            if (responseCode == 0)
            {
                // The caller must set productID first; productID 3, for example, adds 100 points,
                // and index 0 adds none.
                GameManager.points += productPoints[GameManager.productID];
                GameManager.UpdateStatus();
            }
            else
            {
                LayoutManager.MessageBox("Purchase not completed, no points were added.");
            }
        }
    }
}
