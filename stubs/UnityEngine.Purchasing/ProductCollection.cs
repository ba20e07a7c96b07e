// Stand-in for Unity IAP's ProductCollection.
using System.Collections.Generic;

namespace UnityEngine.Purchasing;

public class ProductCollection
{
    readonly List<Product> all;

    internal ProductCollection(List<Product> all) => this.all = all;

    public Product WithID(string id) => all.Find(product => product.definition.id == id);
}
