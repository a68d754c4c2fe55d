/*
 * Parses a store purchase receipt in three nested layers with Unity's JsonUtility. The outer
 * object's Payload is a JSON string that is parsed into PayloadData, and that object's json field
 * is parsed again into PurchaseData. One call to GooglePurchase.FromJson fills all three levels.
 */
using UnityEngine;

namespace BackEnd.Value
{

    internal class GooglePurchase
    {
        public PayloadData PayloadData;
        public string Store;
        public string TransactionID;
        public string Payload;

        public static GooglePurchase FromJson(string json)
        {
            GooglePurchase googlePurchase = JsonUtility.FromJson<GooglePurchase>(json);

            // Whatever JsonUtility put into PayloadData is replaced here, because the payload
            // arrives as an embedded JSON string rather than a nested object.
            googlePurchase.PayloadData = PayloadData.FromJson(googlePurchase.Payload);

            return googlePurchase;
        }
    }

    internal class PayloadData
    {
        public PurchaseData PurchaseData;
        public string signature;
        public string json;

        public static PayloadData FromJson(string json)
        {
            PayloadData payloadData = JsonUtility.FromJson<PayloadData>(json);
            // PurchaseData comes from the inner json string, not from the payload's own fields.
            payloadData.PurchaseData = JsonUtility.FromJson<PurchaseData>(payloadData.json);

            return payloadData;
        }
    }

    internal class PurchaseData
    {
        public string orderId;
        public string packageName;
        public string productId;
        public long purchaseTime;
        public int purchaseState;
        public string purchaseToken;
    }
}
