// Stand-in for the Unity IAP (billing) service: a store holding the game's catalog. Nothing is billed
// here, so every purchase fails unless a test sets Store.Paying.
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine.Purchasing;

public enum FakeStoreUIMode { StandardUser }
public enum InitializationFailureReason { NoProductsAvailable }
public enum PurchaseFailureReason { PaymentDeclined }
public enum PurchaseProcessingResult { Complete }

public interface IExtensionProvider
{
}

public interface IStoreController
{
    ProductCollection products { get; }
    void InitiatePurchase(Product product);
}

public interface IStoreListener
{
    void OnInitialized(IStoreController controller, IExtensionProvider extensions);
    void OnInitializeFailed(InitializationFailureReason error);
    PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
    void OnPurchaseFailed(Product i, PurchaseFailureReason p);
}

public sealed record ProductDefinition(string id);
public sealed record ProductMetadata(string isoCurrencyCode, decimal localizedPrice);
public sealed record Product(ProductDefinition definition, ProductMetadata metadata);
public sealed record PurchaseEventArgs(Product purchasedProduct);

public sealed record ProductCollection(Product[] all)
{
    public Product WithID(string id) => Array.Find(all, p => p.definition.id == id);
}

// The catalog file has one product a line: id, currency code, price.
public sealed class ProductCatalog
{
    public Product[] allProducts;

    public static ProductCatalog LoadDefaultCatalog() => new ProductCatalog
    {
        allProducts = File.ReadLines(AppContext.BaseDirectory + "Resources/IAPProductCatalog.txt")
            .Select(line => line.Split(' '))
            .Select(f => new Product(new ProductDefinition(f[0]), new ProductMetadata(f[1], decimal.Parse(f[2], CultureInfo.InvariantCulture))))
            .ToArray()
    };
}

public sealed class StandardPurchasingModule
{
    public FakeStoreUIMode useFakeStoreUIMode;

    public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
}

public sealed class ConfigurationBuilder
{
    public Product[] products;

    public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();
}

public static class IAPConfigurationHelper
{
    public static void PopulateConfigurationBuilder(ref ConfigurationBuilder builder, ProductCatalog catalog) =>
        builder.products = catalog.allProducts;
}

public static class UnityPurchasing
{
    public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
    {
        var store = new Store(listener, new ProductCollection(builder.products));
        listener.OnInitialized(store, store);
    }
}

public sealed class Store(IStoreListener listener, ProductCollection products) : IStoreController, IExtensionProvider
{
    public static bool Paying;

    public ProductCollection products { get; } = products;

    public void InitiatePurchase(Product product)
    {
        if (Paying)
            listener.ProcessPurchase(new PurchaseEventArgs(product));
        else
            listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
    }
}
