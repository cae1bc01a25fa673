// Stand-in for the ad network's plugin: prints each call, shows no ads.
public class AdsPlugin
{
    public static AdsPlugin Instance = new AdsPlugin();
    public void requestBannerAd() => Console.WriteLine("banner requested");
    public void showBannerAd() => Console.WriteLine("banner shown");
    public void requestInterstitialAd(string adUnitId) => Console.WriteLine("interstitial requested " + adUnitId);
    public void showInterstitialAd(string adUnitId) => Console.WriteLine("interstitial shown " + adUnitId);
}
