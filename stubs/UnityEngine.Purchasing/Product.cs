// Stand-in for Unity IAP's Product: one thing for sale.
namespace UnityEngine.Purchasing;

public class Product
{
    public ProductDefinition definition { get; }
    public bool availableToPurchase => true;

    public Product(ProductDefinition definition) => this.definition = definition;
}
