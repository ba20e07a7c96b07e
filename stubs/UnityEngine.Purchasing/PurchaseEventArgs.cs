// Stand-in for Unity IAP's PurchaseEventArgs: the store's word that a product was bought.
namespace UnityEngine.Purchasing;

public class PurchaseEventArgs
{
    public Product purchasedProduct { get; }

    public PurchaseEventArgs(Product purchasedProduct) => this.purchasedProduct = purchasedProduct;
}
