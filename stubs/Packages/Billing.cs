// Stand-in for the GSSAndroidInApp billing plug-in. No store is reached: every purchase answers
// unpaid (it is logged and nothing is granted). Only a test's own call to
// PayPendingPurchaseInTest makes the last asked purchase pay, and then the listener hears
// PurchaseSuccessful(id).
using UnityEngine;

namespace GSSAndroidInApp
{
    public interface IinAppPurchaseEvents
    {
        void PurchaseSuccessful(string id);
    }

    public static class AndroidInAppPurchases
    {
        static string pendingId;
        static IinAppPurchaseEvents pendingListener;

        public static void PurchaseItem(string id, IinAppPurchaseEvents listener)
        {
            pendingId = id;
            pendingListener = listener;
            Debug.Log("Billing: " + id + " not paid");
        }

        /// <summary>For tests only.</summary>
        public static void PayPendingPurchaseInTest()
        {
            IinAppPurchaseEvents listener = pendingListener;
            pendingListener = null;
            listener?.PurchaseSuccessful(pendingId);
        }
    }
}
