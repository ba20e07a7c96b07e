// Stand-in for Unity IAP's ProductDefinition: a product's id, the same in the game and the store.
namespace UnityEngine.Purchasing;

public class ProductDefinition
{
    public string id { get; }
    public string storeSpecificId => id;

    public ProductDefinition(string id, ProductType type) => this.id = id;
}
