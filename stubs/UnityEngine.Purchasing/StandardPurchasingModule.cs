// Stand-in for Unity IAP's StandardPurchasingModule: the device's store.
namespace UnityEngine.Purchasing;

public class StandardPurchasingModule
{
    public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
}
