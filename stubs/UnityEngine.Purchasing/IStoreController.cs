// Stand-in for Unity IAP's IStoreController: the products and the way to buy one.
namespace UnityEngine.Purchasing;

public interface IStoreController
{
    ProductCollection products { get; }
    void InitiatePurchase(Product product);
}
