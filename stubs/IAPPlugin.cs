// Stand-in for the store's billing plugin: answers unpaid unless a test sets paid.
using UnityEngine;
public class IAPPlugin
{
    public static IAPPlugin instance = new IAPPlugin();
    public bool paid;
    HashSet<string> products = new HashSet<string>();
    public void BuyProductID(string productId)
    {
        Console.WriteLine(productId + (paid ? " paid" : " not paid"));
        if (!paid) return;
        products.Add(productId);
        Record(productId);
    }
    public void RestorePurchases()
    {
        foreach (var productId in products) Record(productId);
        Console.WriteLine(products.Count + " restored");
    }
    void Record(string productId)
    {
        bool mega = productId == "com.purchase.megabundle";
        if (mega) PlayerPrefs.SetInt("megabundle", 1);
        if (mega || productId == "com.purchase.removeads") PlayerPrefs.SetInt("RemoveAds", 1);
        if (mega || productId == "com.purchase.vehicleunlock") PlayerPrefs.SetInt("VehiclePack", 2);
        if (mega || productId == "com.purchase.levelunlock") PlayerPrefs.SetInt("LevelNumber", 4);
    }
}
