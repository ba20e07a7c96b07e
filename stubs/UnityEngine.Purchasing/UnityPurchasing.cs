// Stand-in for Unity IAP's UnityPurchasing: hands the listener a store holding the builder's products.
namespace UnityEngine.Purchasing;

public static class UnityPurchasing
{
    public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
    {
        var store = new Store(listener, new ProductCollection(builder.products));
        listener.OnInitialized(store, store);
    }
}
