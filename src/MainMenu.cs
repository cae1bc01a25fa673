/*
 * Runs the main menu: on start it requests and shows a banner ad, preloads an interstitial, and
 * hides purchase buttons whose PlayerPrefs flags show the item is already owned. Pressing Escape
 * opens an exit panel and shows one interstitial until the panel is dismissed. UI buttons call the
 * public methods to buy, restore purchases, open store pages or quit. lockUnlock and
 * checkLockUnlock read saved unlock values and hide locks on the LevelSelection and
 * VehicleSelection singletons, so those must exist when they run.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class MainMenu : MonoBehaviour
{
    public GameObject loadingScreen, ExitPanel,RemoveAdsButton,vehicleInappBtn,levelInappBtn,removeAdsStoreBtn;
    public GameObject vehiclesUnlockStoreBtn, levelsUnlockStoreBtn, megaBundleStoreBtn;
    public GameObject storeBtn;
    /// <summary>
    /// Limits the Escape interstitial to one showing: it is cleared after the ad and set again only
    /// by ExitNo, so repeated Escape presses while the panel is open show no more ads.
    /// </summary>
    bool once = true;
    /// <summary>
    /// Set in Awake, so the last MainMenu to wake replaces any earlier one.
    /// </summary>
    public static MainMenu _instance;
    void Awake()
    {
        _instance = this;
    }

    void Start()
    {
        AdsPlugin.Instance.requestBannerAd();
        AdsPlugin.Instance.showBannerAd();
        AdsPlugin.Instance.requestInterstitialAd(MediationSettings.interOnGpEndAdUnitId);
        // GetInt returns 0 for a missing key, so on a fresh install every purchase button stays
        // visible.
        if (PlayerPrefs.GetInt("RemoveAds") == 1)
        {
            RemoveAdsButton.SetActive(false);
            removeAdsStoreBtn.SetActive(false);
        }
        if (PlayerPrefs.GetInt("VehiclePack") == 2)
        {
            vehiclesUnlockStoreBtn.SetActive(false);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 4)
        {
            levelsUnlockStoreBtn.SetActive(false);
        }
        // Owning the mega bundle hides both the remove-ads button and the whole store button.
        if (PlayerPrefs.GetInt("megabundle") == 1)
        {
            RemoveAdsButton.SetActive(false);
            storeBtn.SetActive(false);
        }
        // Resets the time scale in case an earlier scene left the game paused or slowed.
        Time.timeScale = 1;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ExitPanel.SetActive(true);
            if (once)
            {
             AdsPlugin.Instance.showInterstitialAd(MediationSettings.interOnSelectionAdUnitId);
                once = false;
            }
        }
        // Checked every frame so that a remove-ads purchase finishing while the menu is open hides
        // the button without a scene reload.
        if (PlayerPrefs.GetInt("RemoveAds") == 1)
        {
            RemoveAdsButton.SetActive(false);
        }
    }
    public void Play()
    {
        AdsPlugin.Instance.showInterstitialAd(MediationSettings.interOnSelectionAdUnitId);
    }
    public void ExitYes()
    {
        Application.Quit();
    }
    public void ExitNo()
    {
        ExitPanel.SetActive(false);
        // Re-arms the one-shot ad so the next Escape press shows it again.
        once = true;
    }
    public void MoreApps()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Telbetor+Studio");
    }
    public void RateUs()
    {
        // Builds the store link from the running app's own identifier.
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
    }

    public void megaBundleInapp()
    {
        IAPPlugin.instance.BuyProductID("com.purchase.megabundle");
    }

    public void VehicleInapp()
    {
        IAPPlugin.instance.BuyProductID("com.purchase.vehicleunlock");
    }
    public void levelsInapp()
    {
       IAPPlugin.instance.BuyProductID("com.purchase.levelunlock");
    }
    public void removeAdsInapp()
    {
        IAPPlugin.instance.BuyProductID("com.purchase.removeads");
    }
    public void restore()
    {
        IAPPlugin.instance.RestorePurchases();
    }
    /// <summary>
    /// A saved LevelNumber from 1 to 4 hides that many leading level locks; for example, 3 hides
    /// locks[0] through locks[2], and any other value hides none.
    /// </summary>
    public void lockUnlock()
    {
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            LevelSelection._instance.locks[0].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
            LevelSelection._instance.locks[0].SetActive(false);
            LevelSelection._instance.locks[1].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {
            LevelSelection._instance.locks[0].SetActive(false);
            LevelSelection._instance.locks[1].SetActive(false);
            LevelSelection._instance.locks[2].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 4)
        {
            LevelSelection._instance.locks[0].SetActive(false);
            LevelSelection._instance.locks[1].SetActive(false);
            LevelSelection._instance.locks[2].SetActive(false);
            LevelSelection._instance.locks[3].SetActive(false);
        }
    }

    /// <summary>
    /// A VehiclePack value of 1 hides the first lock and its text, and 2 hides the first two of
    /// each; any other value changes nothing.
    /// </summary>
    public void checkLockUnlock()
    {
        if (PlayerPrefs.GetInt("VehiclePack", 0) == 1)
        {
            VehicleSelection._instance.locks[0].SetActive(false);
            VehicleSelection._instance.texts[0].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("VehiclePack", 0) == 2)
        {
            VehicleSelection._instance.locks[0].SetActive(false);
            VehicleSelection._instance.locks[1].SetActive(false);
            VehicleSelection._instance.texts[0].SetActive(false);
            VehicleSelection._instance.texts[1].SetActive(false);
        }
    }
}
