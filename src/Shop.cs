/*
 * Sets up Unity IAP from the default product catalog on first enable, caches every product's
 * localized price in a static list shared by all subclasses, and grants in-game rewards by product
 * ID in ProcessPurchase. Subclasses read prices by their ProductName value and buy through
 * ShopItemProduct. Both depend on OnInitialized having run: before that, prices is empty and
 * purchases are skipped.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;

public class Shop : MonoBehaviour, IStoreListener
{
    public EasyFontTextMesh priceText;//价格
    /// <summary>
    /// Set only in OnInitialized, so each Shop component (every subclass instance) starts
    /// initialization on enable until its own callback arrives.
    /// </summary>
    bool isInitialized;//是否初始化

    ProductCatalog catalog;
    IStoreController controller;
    IExtensionProvider extensions;
    Product productToPurchase;//要购买的product

    /// <summary>
    /// Filled in controller.products.all order, so indexing by a ProductName value finds the right
    /// price only if the enum lists products in that same order.
    /// </summary>
    protected static List<string> prices = new List<string>();//储存所有产品的售价

    private void OnEnable()
    {
        if (!isInitialized)
        {
            Initialize();
        }
    }
    /// <summary>
    /// 购买产品调用
    /// </summary>
    protected void ShopItemProduct(string productID)
    {
        productToPurchase = GetProduct(productID);
        // Does nothing before initialization or for an ID missing from the catalog.
        if ((controller != null) && (productToPurchase != null))
        {
            controller.InitiatePurchase(productToPurchase);

        }
    }
    /// <summary>
    /// 购买时的初始化
    /// </summary>
    void Initialize()
    {
        catalog = ProductCatalog.LoadDefaultCatalog();
        StandardPurchasingModule module = StandardPurchasingModule.Instance();
        module.useFakeStoreUIMode = FakeStoreUIMode.StandardUser;
        var builder = ConfigurationBuilder.Instance(module);
        // Adds every product defined in the loaded catalog to the builder.
        IAPConfigurationHelper.PopulateConfigurationBuilder(ref builder, catalog);
        UnityPurchasing.Initialize(this, builder);
    }
    /// <summary>
    /// 购买初始化完成
    /// </summary>
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        this.controller = controller;
        this.extensions = extensions;
        isInitialized = true;
        // Cleared first because several Shop instances may each finish initializing and refill the
        // shared list.
        prices.Clear();
        for (int i = 0; i < controller.products.all.Length; i++)
        {
            // Each entry is the currency code, a space, then the localized price, e.g. "USD" and
            // 0.99 give "USD 0.99".
            prices.Add(controller.products.all[i].metadata.isoCurrencyCode + " " + controller.products.all[i].metadata.localizedPrice);
        }
    }
    /// <summary>
    /// 购买初始化失败
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.LogError($"Purchasing failed to initialize. Reason: {error}");
    }
    /// <summary>
    /// 购买完成
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        // Grants the reward for the purchased catalog ID; an ID not listed here grants nothing but
        // still completes below.
        switch (e.purchasedProduct.definition.id)
        {
            case "diamondPack01":
                PlayerData.Instance.AddItemNum(PlayerData.ItemType.Jewel, 20);
                break;
            case "diamondPack02":
                PlayerData.Instance.AddItemNum(PlayerData.ItemType.Jewel, 180);
                break;
            case "doubleGoldPack01":
                PlayerData.Instance.SetForeverDoubleCoin(1);
                break;
            case "energyPack01":
                PlayerData.Instance.AddItemNum(PlayerData.ItemType.Strength, 20);
                break;
            case "goldPack01":
                PlayerData.Instance.AddItemNum(PlayerData.ItemType.Coin, 20000);
                break;
            case "limitedOfferPack01":
                DiscountGiftControllor.GetGiftPayCallBack();
                break;
            case "rolePack01":
                OnRolePackBuy();
                break;
            case "newPlayerPack01":
                NewPlayerGiftControllor.GetGiftPayCallBack();
                break;
            case "threeStarPack01":
                ThreeStarControllor.BuyPassGiftCall();
                break;
            case "fourStarPack01":
                FourStarControllor.BuyPassGiftCall();
                break;
            case "fiveStarPack01":
                PassGiftControllor.BuyPassGiftCall();
                break;
            case "fullUpgradePack01"://一键满级
                OneKeyToFullLevelControllor.Instance.PayCallBack();
                break;
            case "levelGiftPack01":
                LevelGiftControllor.Instance.GetGiftPayCallBack();
                break;
            case "shieldPack01":
                ProtectShieldControllor.GetGiftPayCallBack();
                break;
        }
        // Complete tells the store the purchase is done, so it must only be returned after the
        // reward above has been granted.
        return PurchaseProcessingResult.Complete;
    }
    /// <summary>
    /// 购买失败
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log("Failed");
    }
    /// <summary>
    /// 获得Product
    /// </summary>
    public Product GetProduct(string productID)
    {
        // Returns null when not initialized, the ID is null or empty, or the catalog has no such
        // ID.
        if ((this.controller != null) && (this.controller.products != null) && !string.IsNullOrEmpty(productID))
        {
            Product product = this.controller.products.WithID(productID);
            if (product != null)
                return product;
        }
        Debug.Log("Get product returns null");
        return null;
    }
    /// <summary>
    /// Adds one model for each model type 2 to 5 that no owned entry maps to via
    /// IDTool.GetModelType; type i is added as i*100+1, e.g. owned types 2 and 4 lead to adding 301
    /// and 501.
    /// </summary>
    void OnRolePackBuy()
    {
        //解锁全部角色
        PlayerData.Instance.SetAoteBrotherState(true);
        bool isOwn = false;
        int[] modelState = PlayerData.Instance.GetModelState();
        for (int i = 2; i <= 5; i++)
        {
            // Reset per type so one found owned type doesn't carry over to the next.
            isOwn = false;
            for (int a = 0; a < modelState.Length; a++)
            {
                if (IDTool.GetModelType(modelState[a]) == i)
                {
                    isOwn = true;
                    break;
                }
            }
            if (!isOwn)
                PlayerData.Instance.UpdateModelState(i * 100 + 1);
        }
    }
}
