// Engine stand-in: Unity IAP (UnityEngine.Purchasing), as a billing stand-in. No store is reached.
// UnityPurchasing.Initialize initialises the listener at once with a controller that holds the
// configured products; every purchase answers unpaid (OnPurchaseFailed, PaymentDeclined). Nothing
// here ever calls ProcessPurchase: only a test's own call, with a PurchaseEventArgs it builds, may
// make one purchase succeed.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable }

    public enum PurchaseProcessingResult { Complete }

    public enum InitializationFailureReason { PurchasingUnavailable }

    public enum PurchaseFailureReason { PaymentDeclined }

    /// <summary>A product as configured: its id, its id in the store and its type.</summary>
    public class ProductDefinition
    {
        public ProductDefinition(string id, ProductType type)
        {
            this.id = id;
            storeSpecificId = id;
            this.type = type;
        }

        public string id { get; private set; }
        public string storeSpecificId { get; private set; }
        public ProductType type { get; private set; }
    }

    public class Product
    {
        public Product(ProductDefinition definition)
        {
            this.definition = definition;
        }

        public ProductDefinition definition { get; private set; }

        /// <summary>Every configured product is offered; buying one is what fails.</summary>
        public bool availableToPurchase
        {
            get { return true; }
        }
    }

    public class ProductCollection
    {
        readonly List<Product> m_Products;

        internal ProductCollection(List<Product> products)
        {
            m_Products = products;
        }

        /// <summary>The product with this id, or null.</summary>
        public Product WithID(string id)
        {
            foreach (Product product in m_Products)
                if (product.definition.id == id)
                    return product;
            return null;
        }
    }

    /// <summary>A purchase the store reports paid: only a test builds one.</summary>
    public class PurchaseEventArgs
    {
        public PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }

        public Product purchasedProduct { get; private set; }
    }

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
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public class StandardPurchasingModule
    {
        static readonly StandardPurchasingModule s_Instance = new StandardPurchasingModule();

        StandardPurchasingModule()
        {
        }

        public static StandardPurchasingModule Instance()
        {
            return s_Instance;
        }
    }

    /// <summary>The products the app will offer, given to UnityPurchasing.Initialize.</summary>
    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> m_Products = new List<ProductDefinition>();

        ConfigurationBuilder()
        {
        }

        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            m_Products.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        /// <summary>Calls the listener's OnInitialized with a controller holding the configured products.</summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            List<Product> products = new List<Product>();
            foreach (ProductDefinition definition in builder.m_Products)
                products.Add(new Product(definition));
            listener.OnInitialized(new StoreController(listener, new ProductCollection(products)), new ExtensionProvider());
        }
    }

    /// <summary>No billing service: every purchase it starts answers unpaid.</summary>
    class StoreController : IStoreController
    {
        readonly IStoreListener m_Listener;

        public StoreController(IStoreListener listener, ProductCollection products)
        {
            m_Listener = listener;
            this.products = products;
        }

        public ProductCollection products { get; private set; }

        public void InitiatePurchase(Product product)
        {
            Debug.Log("Purchasing: no billing service, '" + product.definition.id + "' is not paid");
            m_Listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
        }
    }

    class ExtensionProvider : IExtensionProvider
    {
    }
}
