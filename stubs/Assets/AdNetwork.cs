// Stand-in for the ad network behind UIData: it prints each ad it shows and reports every rewarded video as watched to the end.
using System;
using UnityEngine;

public static class AdNetwork {
    public static void ShowInterstitial() => Debug.Log("Ad: interstitial");

    public static void ShowRewardedVideo(Action onWatchedToEnd) {
        Debug.Log("Ad: rewarded video watched to the end");
        onWatchedToEnd();
    }
}
