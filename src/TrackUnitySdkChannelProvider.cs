/*
 * Channel provider that drops ad requests without any callback and simulates SDK setup. InitSdk
 * triggers its own OnInitSdk, which calls InitAdSdk, left empty here. It then calls InitIAP, which
 * answers at once through OnInitIAP.
 */
using LitJson;
using UnityEngine;

public class TrackUnitySdkChannelProvider : ChannelProvider
{
     

    public override void Common(string jsonString)
    {
        base.Common(jsonString);
    }
     
    public override void DestroyAd(string jsonString)
    {
       
    }
    public override void InitAd(string jsonString)
    {
    }
    public override void InitAdSdk(string jsonString)
    {
    }
    public override void InitIAP(string jsonString)
    {
        OnInitIAP(string.Empty);
    }
    public override void InitSdk(string jsonString)
    {
        base.InitSdk(jsonString);
        // Chains the whole setup in one call: OnInitSdk, then InitIAP, then OnInitIAP, all with
        // empty strings.
        OnInitSdk(string.Empty);

    }
    public override void LoadAd(string jsonString)
    {
    }
    public override void Login(string jsonString)
    {
        base.Login(jsonString);
    }

    void OnAdLister(string jsonString)
    {
    }

    void OnError(string message)
    {
    }

    public override void OnCommon(string jsonString)
    {
        base.OnCommon(jsonString);

    }
    void OnInitAdSdkCallback(bool result, string str)
    {
    }

    public override void OnInitSdk(string jsonString)
    {
        InitAdSdk(string.Empty);
        InitIAP(string.Empty);
    }
    
    void OnLoginoutSuccess(string message)
    {
    }

    void OnLoginSuccess(string message)
    {
    }

    public override void OnLoadAd(string jsonString)
    {
        
    }

    public override void OnPlayAd(string jsonString)
    {
        
    }

    void OnPayCancel(string obj)
    {

    }

    void OnPayFail(string obj)
    {
    }

    void OnPaying(string obj)
    {
    }

    void OnPaySuccess(string str)
    {

    }

    /// <summary>
    /// Left empty like InitAd, LoadAd and DestroyAd, so a play request produces no OnPlayAd from
    /// this class.
    /// </summary>
    public override void PlayAd(string jsonString)
    {
    }
}
