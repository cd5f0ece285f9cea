/*
 * Holds the single channel provider chosen at construction and is the one entry point for SDK
 * traffic in both directions. Game code calls helpers such as PlayAd, DestroyAd or InitSdk, which
 * build the request JSON and pass it to CurrentChannelProvider. Native results come back through
 * OnSdkCallback, which maps each On* SdkMethodEnum value to the provider's matching On* handler
 * and ignores request values. Outside the constructor nothing here replaces the provider, so every
 * call goes to the same instance.
 */
using LitJson;
using System;
using UnityEngine;

/// <summary>
/// 渠道SDK管理
/// </summary>
public class HubSDKManager : Valvania.Utility.Singleton<HubSDKManager>
{
    /// <summary>
    /// 当前渠道
    /// </summary>
    public ChannelEnum CurrentChannel { get; protected set; }
    /// <summary>
    /// Set only by the constructor, whose switch assigns it in every branch; every helper and
    /// callback dispatch dereferences it.
    /// </summary>
    public ChannelProvider CurrentChannelProvider { get; protected set; }

    public HubSDKManager()
    {
        // Assigned right before the switch, so as written the Debug branch runs and the provider
        // is an EditorChannelProvider.
        CurrentChannel = ChannelEnum.Debug;
        //创建当前渠道的SDK提供者
        switch (CurrentChannel)
        {
            case ChannelEnum.Debug:
                CurrentChannelProvider = new EditorChannelProvider();
                break;

            case ChannelEnum.UnityAd:
                CurrentChannelProvider = new ChannelProvider();
                break;

            // Yomob uses the editor simulator too, and NineGame shares its branch with default, so
            // any unlisted channel also gets a NineGameChannelProvider.
            case ChannelEnum.Yomob:
                           CurrentChannelProvider = new EditorChannelProvider();
                break;

            case ChannelEnum.TrackSdk:
                CurrentChannelProvider = new TrackSdkChannelProvider();
                break;

            case ChannelEnum.Apple:
                CurrentChannelProvider = new AppleChannelProvider();
                break;

            case ChannelEnum.TrackUnitySdk:
                CurrentChannelProvider = new TrackUnitySdkChannelProvider();
                break;

            case ChannelEnum.NineGame:
            default:
                CurrentChannelProvider = new NineGameChannelProvider();
                break;
        }
    }

    /// <summary>
    /// SDK的回调方法集中管理,执行Android或ios回调
    /// </summary>
    /// <param name="sdkMethodEnum">SDK方法枚举</param>
    /// <param name="jsonString">json数据</param>
    public void OnSdkCallback(SdkMethodEnum sdkMethodEnum, string jsonString = "")
    {
        // Only On* values reach the provider. Request values such as Common or InitSdk, and any
        // value not listed, fall into break cases, so a native message carrying a request id is
        // dropped without error.
        switch (sdkMethodEnum)
        {
            case SdkMethodEnum.OnCommon:
                CurrentChannelProvider.OnCommon(jsonString);
                break;
            //SDK相关
            case SdkMethodEnum.Common:
                break;

            case SdkMethodEnum.OnInitSdk:
                CurrentChannelProvider.OnInitSdk(jsonString);
                break;

            case SdkMethodEnum.OnInitAdSdk:
                CurrentChannelProvider.OnInitAdSdk(jsonString);
                break;

            case SdkMethodEnum.OnInitIAP:
                CurrentChannelProvider.OnInitIAP(jsonString);
                break;

            case SdkMethodEnum.InitSdk:
            case SdkMethodEnum.InitAdSdk:
            case SdkMethodEnum.InitIAP:
                break;

            //广告相关
            case SdkMethodEnum.OnInitAd:
                CurrentChannelProvider.OnInitAd(jsonString);
                break;

            case SdkMethodEnum.OnLoadAd:
                CurrentChannelProvider.OnLoadAd(jsonString);
                break;

            case SdkMethodEnum.OnPlayAd:
                CurrentChannelProvider.OnPlayAd(jsonString);
                break;

            case SdkMethodEnum.OnDestroyAd:
                CurrentChannelProvider.OnDestroyAd(jsonString);
                break;

            case SdkMethodEnum.InitAd:
            case SdkMethodEnum.LoadAd:
            case SdkMethodEnum.PlayAd:
            case SdkMethodEnum.DestroyAd:
                break;

            //支付相关
            case SdkMethodEnum.OnInitiatePurchase:
                CurrentChannelProvider.OnInitiatePurchase(jsonString);
                break;

            case SdkMethodEnum.OnFinishTransaction:
                CurrentChannelProvider.OnFinishTransaction(jsonString);
                break;

            case SdkMethodEnum.OnRestorePurchases:
                CurrentChannelProvider.OnRestorePurchases(jsonString);
                break;

            case SdkMethodEnum.OnRetrieveProducts:
                CurrentChannelProvider.OnRetrieveProducts(jsonString);
                break;

            case SdkMethodEnum.OnRetrieveTransaction:
                CurrentChannelProvider.OnRetrieveTransaction(jsonString);
                break;

            case SdkMethodEnum.InitiatePurchase:
            case SdkMethodEnum.FinishTransaction:
            case SdkMethodEnum.RestorePurchases:
            case SdkMethodEnum.RetrieveProducts:
            case SdkMethodEnum.RetrieveTransaction:
                break;

            //平台相关
            case SdkMethodEnum.OnLogin:
                CurrentChannelProvider.OnLogin(jsonString);
                break;

            case SdkMethodEnum.OnLogout:
                CurrentChannelProvider.OnLogout(jsonString);
                break;

            case SdkMethodEnum.OnQuit:
                CurrentChannelProvider.OnQuit(jsonString);
                break;

            case SdkMethodEnum.Login:
            case SdkMethodEnum.Logout:
            case SdkMethodEnum.Quit:
                break;

            //特殊
            case SdkMethodEnum.OnRequestPermission:
                  CurrentChannelProvider.OnRequestPermission(jsonString);
                break;
            case SdkMethodEnum.RequestPermission:
                break;
            case SdkMethodEnum.OnIsIdentityVerification:
                CurrentChannelProvider.OnIsIdentityVerification(jsonString);
                break;
            case SdkMethodEnum.OnTryIdentityVerification:
                CurrentChannelProvider.OnTryIdentityVerification(jsonString);
                break;
            case SdkMethodEnum.IsIdentityVerification:
                break;
            default:
                break;
        }
    }



    /// <summary>
    /// Quit, Login and InitSdk send an empty string, so providers that parse their input must
    /// accept it; with the editor provider, Quit leads to OnQuit and Application.Quit.
    /// </summary>
    public void Quit()
    {
        CurrentChannelProvider.Quit("");
    }


    /// <summary>
    /// Builds one {"adType":name} request per EADType member, the same loop
    /// ChannelProvider.OnInitAdSdk runs after the ad SDK reports initialization.
    /// </summary>
    public void InitAllAd()
    {
        foreach (EADType eadType in Enum.GetValues(typeof(EADType)))
        {
            JsonData jsonData = new JsonData();
            jsonData["adType"] = eadType.ToString();
            CurrentChannelProvider.InitAd(jsonData.ToJson());
        }
    }


    public void Login()
    {
        CurrentChannelProvider.Login("");
    }

    public void InitiatePurchase(string jsonString)
    {
        CurrentChannelProvider.InitiatePurchase(jsonString);
    }

    /// <summary>
    /// destroyType is passed through as a JSON number; e.g. DestroyAd() sends
    /// {"adType":"RewardVideo","destroyType":0}.
    /// </summary>
    public void DestroyAd(EADType adType = EADType.RewardVideo, int destroyType = 0)
    {
        JsonData jsonData = new JsonData();
        jsonData["adType"] = adType.ToString();
        jsonData["destroyType"] = destroyType;
        CurrentChannelProvider.DestroyAd(jsonData.ToJson());
    }

    /// <summary>
    /// Example: PlayAd("Shop") sends {"adType":"RewardVideo","adPosition":"Shop"}; the outcome is
    /// handled later by the provider's OnPlayAd.
    /// </summary>
    public void PlayAd(string adPosition, EADType adType = EADType.RewardVideo)
    {
        JsonData jsonData = new JsonData();
        jsonData["adType"] = adType.ToString();
        jsonData["adPosition"] = adPosition;
        CurrentChannelProvider.PlayAd(jsonData.ToJson());
    }

    public void InitSdk()
    {
        CurrentChannelProvider.InitSdk("");
    }
}
