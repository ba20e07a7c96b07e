using System;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Unity IAP listener for four consumable gem packs; the store references are static, so they
/// outlive this instance and are shared by later ones.
/// </summary>
public class IapManager : MonoBehaviour, IStoreListener
{
    #region 
    
    private static IStoreController m_StoreController; 
    private static IExtensionProvider m_StoreExtensionProvider;
    public static string PROD_750_Gems = "gems750";
    public static string PROD_3750_Gems = "gems3750";
    public static string PROD_18750_Gems = "gems18750";
    public static string PROD_23550_Gems = "gemspack";
    void Start()
    {
        // Only an instance that finds no stored controller starts initialization.
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }

    }
    /// <summary>
    /// Returns early once both store references are set; every product id added here must also be
    /// matched in ProcessPurchase, or buying it grants nothing.
    /// </summary>
    public void InitializePurchasing() 
    {
        if (IsInitialized())
        {
            return;
        }
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct(PROD_750_Gems, ProductType.Consumable);
        builder.AddProduct(PROD_3750_Gems, ProductType.Consumable);
        builder.AddProduct(PROD_18750_Gems, ProductType.Consumable);
        builder.AddProduct(PROD_23550_Gems, ProductType.Consumable);
        // Initialization finishes later through OnInitialized or OnInitializeFailed; buy calls
        // made before then only log a failure.
        UnityPurchasing.Initialize(this, builder);
    }
    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }
    public void Buy750Gems() 
    { 

        BuyProductID(PROD_750_Gems);
 }
    
    public void Buy3750Gems() 
    { 

        BuyProductID(PROD_3750_Gems);
 }
    public void Buy18750Gems() 
    { 
        BuyProductID(PROD_18750_Gems);
 }
    public void Buy23550Gems() 
    { 
        BuyProductID(PROD_23550_Gems);
   }
    /// <summary>
    /// Does nothing but log when the store is not initialized, or the id is unknown or not
    /// purchasable.
    /// </summary>
    private void BuyProductID(string productId)
    {
        if (IsInitialized())
        {
            Product product = m_StoreController.products.WithID(productId);
            if (product != null && product.availableToPurchase)
            {
                // Gems are granted in ProcessPurchase once the store completes the purchase
                m_StoreController.InitiatePurchase(product);
            }
            else
            {
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        else
        {
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }

    // This is called by IAP when the store has fully completed initializing
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect the Purchasing subsystem references.
        Debug.Log("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;
    }
    // This is called by IAP when the store has failed to initialize
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check InitializationFailureReason for more information. 
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }
    // This is called by IAP when a purchase completes
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // A consumable product has been purchased by this user. Give it to the user and record it. 
        if (String.Equals(args.purchasedProduct.definition.id, PROD_750_Gems, StringComparison.Ordinal))
        {
            // Saved right after the credit so the gems are persisted before Complete is returned.
            SaveManager.Instance.state.Diamonds += 750;
            SaveManager.Instance.Save();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, PROD_3750_Gems, StringComparison.Ordinal))
        {
            SaveManager.Instance.state.Diamonds += 3750;
            SaveManager.Instance.Save();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, PROD_18750_Gems, StringComparison.Ordinal))
        {
            SaveManager.Instance.state.Diamonds += 18750;
            SaveManager.Instance.Save();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, PROD_23550_Gems, StringComparison.Ordinal))
        {
            SaveManager.Instance.state.Diamonds += 23550;
            SaveManager.Instance.Save();
        }
        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }
        // Complete is returned for every id, unrecognized ones included, so the store treats each
        // purchase as finished and will not deliver it again.
        return PurchaseProcessingResult.Complete;
    }
    // This is called by IAP when a purchase fails or is cancelled
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
    #endregion
}
