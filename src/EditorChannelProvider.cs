/*
 * Simulates the native SDK for debugging: each request skips any platform call and immediately
 * invokes the matching On* callback on the same provider, passing an empty string in most cases.
 * LoadAd and PlayAd instead echo the request JSON with result set to true. InitAdSdk runs the base
 * OnInitAdSdk, which calls InitAd once per EADType and so yields one OnInitAd per ad type.
 */
using LitJson;
using UnityEngine;

/// <summary>
/// Unity编辑器下供游戏调试使用
/// </summary>
public class EditorChannelProvider : ChannelProvider
{
    public override void DestroyAd(string jsonString)
    {
        OnDestroyAd(string.Empty);
    }
    public override void FinishTransaction(string jsonString)
    {
        OnFinishTransaction(string.Empty);
    }
    public override void InitAd(string jsonString)
    {
        OnInitAd(string.Empty);

    }
    public override void InitAdSdk(string jsonString)
    {
        OnInitAdSdk(string.Empty);

    }
    public override void InitIAP(string jsonString)
    {
        OnInitIAP(string.Empty);
    }
    public override void InitiatePurchase(string jsonString)
    {
        OnInitiatePurchase(string.Empty);
    }
    public override void InitSdk(string jsonString)
    {
        OnInitSdk(string.Empty);
    }

    public override void IsIdentityVerification(string jsonString)
    {
        OnIsIdentityVerification(string.Empty);
    }
    public override void LoadAd(string jsonString)
    {
        // Keeps the caller's fields and adds result:true, e.g. {"adType":"RewardVideo"} becomes
        // {"adType":"RewardVideo","result":true}; the request JSON has to parse as an object for
        // the key to be set.
        var jsonData = JsonMapper.ToObject(jsonString);
        jsonData["result"] = true;
        OnLoadAd(jsonData.ToJson());

    }
    public override void Login(string jsonString)
    {
        OnLogin(string.Empty);
    }

    /// <summary>
    /// Overridden as empty, as are OnLogout, OnLoadAd, OnPlayAd and OnCommon, so these simulated
    /// results stop here with no further effect.
    /// </summary>
    public override void OnLogin(string jsonString)
    {
    }

    public override void Logout(string jsonString)
    {
        OnLogout(string.Empty);
    }

    public override void OnLogout(string jsonString)
    {
    }

    public override void PlayAd(string jsonString)
    {
        var jsonData = JsonMapper.ToObject(jsonString);
        jsonData["result"] = true;
        OnPlayAd(jsonData.ToJson());
    }

    public override void Quit(string jsonString)
    {
        // Answers like a successful quit, so the base OnQuit quits the application.
        JsonData jsonData = new JsonData();
        jsonData["result"] = true;
        OnQuit(jsonData.ToJson());
    }

    public override void RequestPermission(string jsonString)
    {
        OnRequestPermission(string.Empty);
    }

    public override void RestorePurchases(string jsonString)
    {
        OnRestorePurchases(string.Empty);
    }

    public override void RetrieveProducts(string jsonString)
    {
        OnRetrieveProducts(string.Empty);
    }

    public override void RetrieveTransaction(string jsonString)
    {
        OnRetrieveTransaction(string.Empty);
    }

    public override void TryIdentityVerification(string jsonString)
    {
        OnTryIdentityVerification(string.Empty);
    }

    public override void Common(string jsonString)
    {
        OnCommon(string.Empty);
    }

    public override void OnLoadAd(string jsonString)
    {
    }

    public override void OnPlayAd(string jsonString)
    {
    }

    public override void OnCommon(string jsonString)
    {
      
    }
}
