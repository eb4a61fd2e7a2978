/*
 * Sells coin packs and an ad-removal item through Unity Purchasing and keeps the coin total in
 * PlayerPrefs under COINS. Start shows the saved total and, if no store controller exists yet,
 * registers four consumable products. The store later calls OnInitialized, which keeps the
 * controller and extensions in static fields shared by every instance. Button handlers refresh the
 * coin text and pass a product id to BuyProductID, which starts a purchase only once both static
 * fields are set. The store reports each completed purchase through ProcessPurchase, which adds
 * coins or saves isShowAds as 1, the value the ad scripts read to skip ads.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class IAPManager : MonoBehaviour , IStoreListener
{
    
    /// <summary>
    /// Static, so Start on a later instance skips setup while it is non-null.
    /// </summary>
    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.


    /// <summary>
    /// These ids are compared ordinally in ProcessPurchase, so they must match the store ids
    /// exactly, including case.
    /// </summary>
    public static string Product_10000_Coins = "coins10000";  // coins IAP ex
    public static string Product_30000_Coins = "coins30000";  // coins IAP ex
    public static string Product_60000_Coins = "coins60000";  // coins IAP ex
    /// <summary>
    /// Ad-removal product; although registered as consumable, buying it sets isShowAds to 1 instead
    /// of adding coins.
    /// </summary>
    public static string Product_100 = "noads_499";

    // the coins on txt
    public const string COINS = "PLAYER_COINS";
    // ur coins
   public int Coins;
   // the coins txt placeholder
    public Text CoinsText;
    public GameObject Cashsound;
    public int isShowAds;
    public GameObject AdsDisabled ;
   

     void Start()
    {
        // The current field value is the fallback when COINS is absent, so a first run shows the
        // inspector value.
        Coins = PlayerPrefs.GetInt(COINS, Coins);
        CoinsText.text = Coins.ToString();
        // Keeps the no-ads notice hidden until ShowAdsDisabled reveals it after a purchase.
        if (AdsDisabled.activeSelf == true)
        {
            AdsDisabled.SetActive(false);

        }
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
    }
    public void InitializePurchasing()
    {
        if (IsInitialized())
        {
            return;
        }

        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        builder.AddProduct(Product_10000_Coins, ProductType.Consumable); //adds stock
        builder.AddProduct(Product_30000_Coins, ProductType.Consumable);
        builder.AddProduct(Product_60000_Coins, ProductType.Consumable);
        builder.AddProduct(Product_100, ProductType.Consumable);
       
        // Initialization is asynchronous; the result arrives in OnInitialized or
        // OnInitializeFailed, and purchases before then only log a failure.
        UnityPurchasing.Initialize(this, builder);

    }
    
    private bool IsInitialized()
    {       
        // OnInitialized sets both fields together, so this is false until that callback has run.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

   
    public void BuyConsumable10000_Coins()
    {
        // Only refreshes the display; coins are added later, in ProcessPurchase, once the store
        // confirms.
        Coins = PlayerPrefs.GetInt(COINS, Coins);
        CoinsText.text = Coins.ToString();
        BuyProductID(Product_10000_Coins);
    }
    public void BuyConsumable30000_Coins()
    {
        Coins = PlayerPrefs.GetInt(COINS, Coins);
        CoinsText.text = Coins.ToString();
        BuyProductID(Product_30000_Coins);
    }
    public void BuyConsumable60000_Coins()
    {
        Coins = PlayerPrefs.GetInt(COINS, Coins);
        CoinsText.text = Coins.ToString();
        BuyProductID(Product_60000_Coins);
    }
   
    public void BuyConsumableNoAds()
    {
        Coins = PlayerPrefs.GetInt(COINS, Coins);
        CoinsText.text = Coins.ToString();
        BuyProductID(Product_100);
    }
    public void updatecoins()
    {
        Coins = PlayerPrefs.GetInt(COINS, Coins);
        CoinsText.text = Coins.ToString();
    }
    public void loadMenu()
    {
        SceneManager.LoadScene("MainMenu");
    }
    IEnumerator ShowAdsDisabled()
    {
        // The notice appears one second after the no-ads purchase and hides again three seconds
        // later.
        yield return new WaitForSeconds(1);
        AdsDisabled.SetActive(true);
        yield return new WaitForSeconds(3);
        AdsDisabled.SetActive(false);
        StopCoroutine(ShowAdsDisabled());
    }
    void BuyProductID(string productId)
    {
        if (IsInitialized())
        {
            Product product = m_StoreController.products.WithID(productId);
            // An unknown id or an unavailable product ends here with only a log line, and no
            // purchase is started.
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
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

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("OnInitialized: PASS");
      
        m_StoreController = controller;
   
        m_StoreExtensionProvider = extensions;
    }
    public  void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }
   
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {       
        // Adds the pack size to the in-memory Coins and saves it; for example, with 500 coins a
        // coins30000 purchase saves and shows 30500.
        if (String.Equals(args.purchasedProduct.definition.id, Product_10000_Coins, StringComparison.Ordinal))
        {
            Coins = Coins + 10000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins);
            CoinsText.text = Coins.ToString();
            Cashsound.GetComponent<AudioSource>().Play();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Product_30000_Coins, StringComparison.Ordinal))
        {
            Coins = Coins + 30000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins);
            CoinsText.text = Coins.ToString();
            Cashsound.GetComponent<AudioSource>().Play();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Product_60000_Coins, StringComparison.Ordinal))
        {
            Coins = Coins + 60000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins);
            CoinsText.text = Coins.ToString();
            Cashsound.GetComponent<AudioSource>().Play();
        }


        else if (String.Equals(args.purchasedProduct.definition.id, Product_100, StringComparison.Ordinal))
        {
            // 1 is the no-ads value tested by OpenCloseIAPShop, ShowAdmobAd and the other ad
            // scripts before showing ads.
            isShowAds = 1;
            PlayerPrefs.SetInt("isShowAds", isShowAds);
            isShowAds = PlayerPrefs.GetInt("isShowAds");
            Cashsound.GetComponent<AudioSource>().Play();
            StartCoroutine(ShowAdsDisabled());
        }

        else
        {
            Debug.Log(String.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        // Complete is returned for every product, unrecognized ones included, so the store treats
        // each purchase as finished.
        return PurchaseProcessingResult.Complete;
    }

   
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        
        // Logs the store-specific id, which may differ from the id passed to AddProduct.
        Debug.Log(String.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
    
    
    

}
