// Stand-in for Unity IAP's ConfigurationBuilder: the products the game sells.
using System.Collections.Generic;

namespace UnityEngine.Purchasing;

public class ConfigurationBuilder
{
    internal readonly List<Product> products = new();

    public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();

    public ConfigurationBuilder AddProduct(string id, ProductType type)
    {
        products.Add(new Product(new ProductDefinition(id, type)));
        return this;
    }
}
