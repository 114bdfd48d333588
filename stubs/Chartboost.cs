// Stand-in for the Chartboost SDK (ChartboostSDK): no network; caching makes a location's ad ready,
// and an ad shown is one line on standard output, as the player would see it.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation MainMenu = new CBLocation("MainMenu"), HomeScreen = new CBLocation("HomeScreen");

        readonly string name;

        CBLocation(string name) { this.name = name; }

        public override string ToString() => name;
    }

    public static class Chartboost
    {
        internal static readonly HashSet<string> ready = new HashSet<string>();

        public static void cacheInterstitial(CBLocation location) => ready.Add("interstitial at " + location);
        public static void cacheRewardedVideo(CBLocation location) => ready.Add("rewarded video at " + location);
        public static bool hasRewardedVideo(CBLocation location) => ready.Contains("rewarded video at " + location);
        public static void showInterstitial(CBLocation location) => Show("interstitial at " + location);
        public static void showRewardedVideo(CBLocation location) => Show("rewarded video at " + location);

        static void Show(string ad)
        {
            ready.Remove(ad);
            Console.WriteLine("Chartboost " + ad + " shown");
        }
    }
}
