/*
 * Registers itself as the shared instance on Awake and starts Appodeal with the controller's key
 * for interstitials and banners, then shows either kind on request.
 */
using AppodealAds.Unity.Api;
using UnityEngine;

public class AppodealInitialize : MonoBehaviour
{
    public static AppodealInitialize instance;

    [SerializeField]
    GameController gameController;

    void Awake()
    {
        instance = this;
        Appodeal.initialize(gameController.appKey, Appodeal.INTERSTITIAL | Appodeal.BANNER);
    }

    public void Show()
    {
        Appodeal.show(Appodeal.INTERSTITIAL);
    }

    public void ShowBanner()
    {
        Appodeal.show(Appodeal.BANNER_BOTTOM);
    }
}
