using UnityEngine;

/// <summary>
/// The game's ad object, kept across scenes. A rewarded video watched to the end pays the reward
/// that successstate names on the weapon shop: 1 cash, 2 the bow, 3 the rifle.
/// </summary>
public class UIData : MonoBehaviour {
    public static UIData _Instance;
    public static int successstate;

    void Awake() {
        // A second copy arriving with a new scene removes itself, so the first one keeps serving.
        if (!_Instance) {
            _Instance = this;
            DontDestroyOnLoad(gameObject);
        } else {
            Destroy(gameObject);
        }
    }

    public void ShowAd() {
        AdNetwork.ShowInterstitial();
    }

    public void ShowAdXX() {
        AdNetwork.ShowRewardedVideo(rewardSuccess);
    }

    void rewardSuccess() {
        WeaponSelection shop = FindObjectOfType<WeaponSelection>();
        switch (successstate) {
            case 1:
                shop.getcashsuccess();
                break;
            case 2:
                shop.LockBowsuccess();
                break;
            case 3:
                shop.LockRiflesuccess();
                break;
        }
    }
}
