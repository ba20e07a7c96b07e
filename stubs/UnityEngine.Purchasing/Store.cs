// Stand-in for the device's store behind Unity IAP: no billing here, so every purchase is declined
// (payment not made); it never calls ProcessPurchase.
namespace UnityEngine.Purchasing;

class Store : IStoreController, IExtensionProvider
{
    readonly IStoreListener listener;

    public Store(IStoreListener listener, ProductCollection products)
    {
        this.listener = listener;
        this.products = products;
    }

    public ProductCollection products { get; }

    public void InitiatePurchase(Product product) => listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
}
