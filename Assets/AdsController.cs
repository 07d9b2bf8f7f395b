using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The constructor discards its type argument; only the attribute's presence on a method matters.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
	public MonoPInvokeCallbackAttribute(System.Type type) {}
}

/// <summary>
/// Other scripts set the static flags; Update consumes each flag once on the main thread.
/// </summary>
public class AdsController : MonoBehaviour {
	public static bool showInterstitialAd = false;
	public static bool showBannerAd = false;
	public static bool hideBannerAd = false;
	
	private InterstitialAd interstitial;
	private BannerView bannerView;
	
	// Use this for initialization
	void Start () {
		
		// Create a smart banner at the top of the screen.
		bannerView = new BannerView("YOUR_BANNER_AD_UNIT_ID", 
		                            AdSize.SmartBanner, AdPosition.Top);
		// Create an empty ad request.
		AdRequest requestBanner = new AdRequest.Builder().Build();
		// Load the banner with the request.
		bannerView.LoadAd(requestBanner);
		
		// Initialize an InterstitialAd.
		this.interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
		
		// Create an empty ad request.
		AdRequest requestInterstitial = new AdRequest.Builder().Build();
		// Show the interstitial as soon as it has loaded.
		interstitial.AdLoaded += HandleAdLoaded;
		// Replace it once it is closed.
		interstitial.AdClosed += HandleInterstitialAdClosed;
		// Load the interstitial with the request.
		interstitial.LoadAd(requestInterstitial);
	}
	
	// Update is called once per frame
	void Update () {
	
		if(showBannerAd){
			print("---new banner ad show");
			// Cleared before acting, so one request leads to exactly one Show call.
			showBannerAd = false;
			bannerView.Show();
		}
		
		if(hideBannerAd){
			print("---new banner ad hide");
			hideBannerAd = false;
			bannerView.Hide();
		}
		
		if(showInterstitialAd){
			showInterstitialAd = false;
			if(interstitial.IsLoaded()){
				interstitial.Show();
			}
		}
	}
	
	/// <summary>
	/// Shows the interstitial as soon as it loads, whatever screen is active.
	/// </summary>
	public void HandleAdLoaded (object sender, System.EventArgs args) {
		interstitial.Show();
	}
	
	/// <summary>
	/// Unsubscribes before Destroy so the disposed ad raises no further close events, then loads a
	/// replacement.
	/// </summary>
	public void HandleInterstitialAdClosed (object sender, System.EventArgs args) {
		print("--HandleInterstitialAdClosed event received.");
		interstitial.AdClosed -= HandleInterstitialAdClosed;
		interstitial.Destroy();
		
		createNewInterstitialAd();
	}
	
	/// <summary>
	/// The replacement listens only for AdClosed, so HandleAdLoaded does not show it when it loads.
	/// </summary>
	private void createNewInterstitialAd(){
		// Initialize an InterstitialAd.
		this.interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
		// Listen for the interstitial being closed.
		interstitial.AdClosed += HandleInterstitialAdClosed;
		// Load the interstitial with the request.
		AdRequest requestInterstitial = new AdRequest.Builder().Build();
		interstitial.LoadAd(requestInterstitial);
	}
	
	void OnDestroy() {
		print("Destroy interstitial");
        if (interstitial != null) {
			// Detached first so a load finishing during teardown cannot call Show on a destroyed
			// ad.
			interstitial.AdLoaded -= HandleAdLoaded;
            interstitial.Destroy();
        }
		
		if (bannerView != null) {
			bannerView.Destroy();
		}
	}
	
}
