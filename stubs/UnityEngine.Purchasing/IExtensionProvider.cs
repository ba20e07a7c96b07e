// Stand-in for Unity IAP's IExtensionProvider: store-specific features; none here.
namespace UnityEngine.Purchasing;

public interface IExtensionProvider
{
}
