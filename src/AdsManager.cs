using System;
using GoogleMobileAds.Api;
using UnityEngine;

public class AdsManager : MonoBehaviour
{
     public BannerView bannerView;
     
     void Start()
     {
     }
      
     public void RequestBanner()
     {
         Debug.Log("Banner requested");
         #if UNITY_EDITOR
         string adUnitId = "YOUR_AD_UNIT_ID";
         #elif UNITY_ANDROID
         string adUnitId = "YOUR_AD_UNIT_ID";
 #elif UNITY_IPHONE
         string adUnitId = "YOUR_AD_UNIT_ID";
         #else
         string adUnitId = "unexpected_platform";
         #endif

         // Clean up banner ad before creating a new one.
         if (bannerView != null)
         {
             bannerView.Destroy();
         }
         // Create a 320x50 banner at the top of the screen.
         bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
         // Register for ad events.
         bannerView.OnAdLoaded += HandleOnAdLoaded;
         bannerView.OnAdFailedToLoad += HandleOnAdFailedToLoad;
         bannerView.OnAdOpening += HandleOnAdOpened;
         bannerView.OnAdClosed += HandleOnAdClosed;
      
        // Load a banner ad.
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }
    
    public void HandleOnAdLoaded(object sender, EventArgs args)
{
    MonoBehaviour.print("HandleAdLoaded event received");
}

public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
{
    MonoBehaviour.print(
        "HandleFailedToReceiveAd event received with message: "
                        + args.Message);
}

public void HandleOnAdOpened(object sender, EventArgs args)
{
    MonoBehaviour.print("HandleAdOpened event received");
}

public void HandleOnAdClosed(object sender, EventArgs args)
{
    MonoBehaviour.print("HandleAdClosed event received");
}

public void HandleOnAdLeftApplication(object sender, EventArgs args)
{
    MonoBehaviour.print("HandleAdLeftApplication event received");
}
}
