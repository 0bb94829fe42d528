/*
 * Stand-ins for the ad services that AdsManager calls: Unity Ads (UnityEngine.Advertisements) and
 * Heyzap. No ad network is reached. Once initialized or fetched an ad is ready; showing one prints
 * a line and reports it watched to the end (ShowResult.Finished to the resultCallback,
 * "incentivized_result_complete" to the display listener). A banner prints when it shows, with its
 * position, and when it hides.
 */
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        static bool initialized;

        internal static void Reset() { initialized = false; }

        public static void Initialize(string gameId, bool testMode) { initialized = true; }

        public static bool IsReady() { return initialized; }

        public static bool IsReady(string placementId) { return initialized; }

        public static void Show() { Show("video", new ShowOptions()); }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Engine.Print("Ad shown: Unity Ads " + placementId);
            showOptions.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}

namespace Heyzap
{
    using UnityEngine;

    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;

        internal static void Reset() { HZVideoAd.fetched = HZInterstitialAd.fetched = HZIncentivizedAd.fetched = false; HZIncentivizedAd.listener = null; }

        public static void Start(string publisherId, int options) { }
    }

    public static class HZVideoAd
    {
        internal static bool fetched;
        public static void Fetch() { fetched = true; }
        public static bool IsAvailable() { return fetched; }
        public static void Show() { Engine.Print("Ad shown: Heyzap video"); }
    }

    public static class HZInterstitialAd
    {
        internal static bool fetched;
        public static void Fetch() { fetched = true; }
        public static bool IsAvailable() { return fetched; }
        public static void Show() { Engine.Print("Ad shown: Heyzap interstitial"); }
    }

    public static class HZIncentivizedAd
    {
        internal static bool fetched;
        internal static Action<string, string> listener;

        public static void Fetch() { fetched = true; }
        public static bool IsAvailable() { return fetched; }
        public static void SetDisplayListener(Action<string, string> displayListener) { listener = displayListener; }

        public static void Show()
        {
            Engine.Print("Ad shown: Heyzap rewarded video");
            listener?.Invoke("incentivized_result_complete", "default");
        }
    }

    public class HZBannerShowOptions
    {
        public const string POSITION_TOP = "top";
        public const string POSITION_BOTTOM = "bottom";
        public string Position = POSITION_BOTTOM;
    }

    public static class HZBannerAd
    {
        public static void ShowWithOptions(HZBannerShowOptions showOptions) { Engine.Print("Banner shown at the " + showOptions.Position); }
        public static void Hide() { Engine.Print("Banner hidden"); }
    }
}
