// Stand-in for the AdMob plugin (GoogleMobileAds.Api): no network; a banner that loads is one line on
// standard output, as the player would see it.
using System;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        internal static bool initialized;

        public static void Initialize(string appId) => initialized = true;
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition { Top }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class BannerView
    {
        readonly AdPosition position;

        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// adUnitId and size are ignored here. The real BannerView uses them to request an ad of
        /// that size for that unit.
        /// </summary>
        public BannerView(string adUnitId, AdSize size, AdPosition position) { this.position = position; }

        public void LoadAd(AdRequest request)
        {
            if (!MobileAds.initialized)
            {
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "MobileAds is not initialized" });
                return;
            }
            Console.WriteLine("AdMob banner shown at " + position);
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void Destroy() => Console.WriteLine("AdMob banner removed");
    }
}
