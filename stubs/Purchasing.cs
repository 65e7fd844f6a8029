// Stand-in for Unity's in-app purchase service (UnityEngine.Purchasing): no store is reached.
// The store holds the products it was initialised with and answers every purchase unpaid;
// only a test's own call (Store.Pays) makes it pay. An id it does not hold is only logged.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }

    public enum PurchaseProcessingResult { Complete, Pending }

    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }

    public interface IExtensionProvider { }

    public interface IStoreController
    {
        ProductCollection products { get; }

        void InitiatePurchase(string productId);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);

        void OnInitializeFailed(InitializationFailureReason error);

        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);

        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public class ProductDefinition
    {
        internal ProductDefinition(string id) { this.id = id; storeSpecificId = id; }

        public string id { get; }

        public string storeSpecificId { get; }
    }

    public class Product
    {
        internal Product(string id) { definition = new ProductDefinition(id); }

        public ProductDefinition definition { get; }
    }

    public class ProductCollection
    {
        internal readonly List<Product> all = new List<Product>();

        public override string ToString() => all.Count + " products";
    }

    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product product) { purchasedProduct = product; }

        public Product purchasedProduct { get; }
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class ConfigurationBuilder
    {
        internal readonly List<string> ids = new List<string>();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();

        /// <summary>
        /// Unity keeps the product type in the product's definition; this stub drops it.
        /// </summary>
        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            ids.Add(id);
            return this;
        }
    }

    public static class UnityPurchasing
    {
        /// <summary>
        /// OnInitialized is called at once, before Initialize returns; Unity's service answers
        /// later, once the store replies, and may call OnInitializeFailed instead.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) => listener.OnInitialized(new Store(listener, builder.ids), new Extensions());

        class Extensions : IExtensionProvider { }
    }

    // The store: unpaid unless a test sets Pays.
    internal class Store : IStoreController
    {
        internal static bool Pays;
        readonly IStoreListener listener;

        internal Store(IStoreListener listener, List<string> ids)
        {
            this.listener = listener;
            products = new ProductCollection();
            foreach (string id in ids) products.all.Add(new Product(id));
        }

        public ProductCollection products { get; }

        public void InitiatePurchase(string productId)
        {
            Product product = products.all.Find(p => p.definition.id == productId);
            if (product == null) Debug.Log("Purchasing: unknown product id " + productId);
            else if (!Pays) listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            else listener.ProcessPurchase(new PurchaseEventArgs(product));
        }
    }
}
