/*
 * Wraps an Android Java purchase object so the ads API can read its product id and report how it
 * was resolved, by calling Java methods by name.
 */
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Android
{
    class CustomInAppPurchase : ICustomInAppPurchase
    {
        private AndroidJavaObject purchase;

        public CustomInAppPurchase(AndroidJavaObject purchase)
        {
            this.purchase = purchase;
        }

        public string ProductId
        {
            get
            {
                return this.purchase.Call<string>("getProductId");
            }
        }

        public void RecordResolution(PurchaseResolutionType resolution)
        {
            this.purchase.Call("recordResolution", (int) resolution);
        }
    }
}
