/*
 * Wraps the Unity Ads SDK. Init registers this object as the ads listener, initializes the SDK
 * once and resets the table of pending reward callbacks. ShowRewardVideo stores a callback per
 * placement before showing the ad, and OnUnityAdsDidFinish runs and removes that callback only
 * when the ad finishes. For skipped or failed tips and double-reward ads it shows a dialog
 * instead.
 */
using Valvania.Utility;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class UnityAdManager : MonoSingleton<UnityAdManager>, IUnityAdsListener
{
    private string gameId = "YOUR_UNITY_ADS_GAME_ID";
    private bool isDebug = false;
    /// <summary>
    /// Pending reward callbacks keyed by placement id; created in Init, so Init must run before
    /// ShowRewardVideo or any finished-ad event uses it.
    /// </summary>
    private Dictionary<string, System.Action> adDict;
    public void Init()
    {
        if (adDict == null)
        {
            adDict = new Dictionary<string, System.Action>();
        }
        else
        {
            adDict.Clear();
        }
        // Prevents adding the listener and initializing a second time when Init is called again;
        // the callback table is still cleared on every call.
        if (!Advertisement.isInitialized)
        {
            Advertisement.AddListener(this);
            Advertisement.Initialize(gameId, isDebug);
        }

    }

    public void OnUnityAdsReady(string placementId)
    {
    }
    public void OnUnityAdsDidError(string message)
    {
        Debug.LogError("广告发生错误：" + message);
    }

    public void OnUnityAdsDidStart(string placementId)
    {
        Debug.LogError("广告开始播放：" + placementId);
    }

    public void OnUnityAdsDidFinish(string placementId, ShowResult showResult)
    {
        if (showResult == ShowResult.Skipped)
        {
            if (placementId == AdUnit.AdTips || placementId == AdUnit.DoubleReward)
            {
                string tips = placementId == AdUnit.AdTips ? " 获取提示失败" : "获取双倍奖励失败";
                DialogController.instance.ShowDialog(DialogType.Ok, "跳过广告," + tips, DialogShow.REPLACE_CURRENT);

            }
        }
        else if (showResult == ShowResult.Failed)
        {
            if (placementId == AdUnit.AdTips || placementId == AdUnit.DoubleReward)
            {
                DialogController.instance.ShowDialog(DialogType.Ok, "广告暂未准备好，请稍后再试", DialogShow.REPLACE_CURRENT);
            }
        }
        else if (showResult == ShowResult.Finished)
        {
            // Runs the callback once and removes it; after a skip or failure the entry stays until
            // the same placement is shown again and overwrites it.
            if (adDict.ContainsKey(placementId))
            {
                adDict[placementId]();
                adDict.Remove(placementId);
            }
            else
            {
                if (placementId != AdUnit.InterstitialAd)
                {
                    adDict.Remove(placementId);
                    Debug.LogError("未找到对应的回调," + placementId);
                }
                
            }
        }
    }



    public void ShowRewardVideo(string adUnit, System.Action complete)
    {
        if (Advertisement.IsReady(adUnit))
        {
            // One callback per placement: showing the same placement again before it finishes
            // replaces the earlier callback.
            adDict[adUnit] = complete;
            Advertisement.Show(adUnit);
        }
        else
        {
            Debug.LogError("广告尚未准备好");
        }

    }

    public void ShowInterstitialAd(string adUnit)
    {
        // Readiness is checked for the requested placement.
        if (Advertisement.IsReady(adUnit))
        {
            Advertisement.Show(adUnit);
        }
        else
        {
            Debug.LogError("广告尚未就绪");
        }
    }

    private void OnDestroy()
    {
        Advertisement.RemoveListener(this);
    }
}

public class AdUnit
{
    public const string AdTips = "AdTips";
    public const string DoubleReward = "Rewarded_Android";
    public const string InterstitialAd = "Interstitial_Android";
}
