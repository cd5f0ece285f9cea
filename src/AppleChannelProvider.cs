/*
 * Sends channel requests to native iOS code through the __Internal P/Invoke entry point. Each
 * override first runs the base ChannelProvider method, whose bodies are empty, then passes
 * ClassName, the SdkMethodEnum value as an int and the JSON to OnUnityCallBack. InitIAP also
 * registers the App Store purchase provider in the inherited iAPProviderDic. InitiatePurchase
 * looks up that map, so InitIAP must have run before a purchase can reach native code.
 */
using LitJson;
using System;
using System.Runtime.InteropServices;


public class AppleChannelProvider : ChannelProvider
{
    /// <summary>
    /// The "__Internal" library name resolves the function from native code linked into the app
    /// binary itself, so this symbol has to exist in the native code built into the app.
    /// </summary>
    [DllImport("__Internal")]
    public static extern void OnUnityCallBack(string className, int methodName, string json);


    /// <summary>
    /// 类名
    /// </summary>
    public virtual string ClassName
    {
        // Sent as the first argument of every native call, so a subclass that overrides it changes
        // the name the native side receives.
        get
        {
            return "AppleChannelProvider";
        }
    }

    /// <summary>
    /// OC回调
    /// </summary>
    /// <param name="methodName">回调方法</param>
    /// <param name="json">回调参数</param>
    protected void UnityCallBack(int methodName, string json)
    {
        // Single funnel for all requests, so every native call carries the same class name
        // alongside the method id.
        OnUnityCallBack(ClassName, methodName, json);
    }

    public override void Common(string jsonString)
    {
        base.Common(jsonString);
        UnityCallBack((int)SdkMethodEnum.Common, jsonString);
    }

    public override void InitIAP(string jsonString)
    {
        base.InitIAP(jsonString);
        UnityCallBack((int)SdkMethodEnum.InitIAP, jsonString);
        // Registers the App Store provider on every call; a later call replaces the earlier one.
        iAPProviderDic[IAPType.AppStore] = new AppStoreIAPProvider();

    }

    public override void InitSdk(string jsonString)
    {
        base.InitSdk(jsonString);
        UnityCallBack((int)SdkMethodEnum.InitSdk, jsonString);
    }
    public override void InitAdSdk(string jsonString)
    {
        base.InitAdSdk(jsonString);
        UnityCallBack((int)SdkMethodEnum.InitAdSdk, jsonString);
    }

    public override void Login(string jsonString)
    {
        base.Login(jsonString);
        UnityCallBack((int)SdkMethodEnum.Login, jsonString);
    }
    public override void Logout(string jsonString)
    {
        base.Logout(jsonString);
        UnityCallBack((int)SdkMethodEnum.Logout, jsonString);

    }
    public override void Quit(string jsonString)
    {
        base.Quit(jsonString);
        UnityCallBack((int)SdkMethodEnum.Quit, jsonString);
    }



    public override void LoadAd(string jsonString)
    {
        base.LoadAd(jsonString);
        UnityCallBack((int)SdkMethodEnum.LoadAd, jsonString);
    }
    public override void InitAd(string jsonString)
    {
        base.InitAd(jsonString);
        UnityCallBack((int)SdkMethodEnum.InitAd, jsonString);
    }
    public override void PlayAd(string jsonString)
    {
        base.PlayAd(jsonString);
        UnityCallBack((int)SdkMethodEnum.PlayAd, jsonString);
    }
    public override void DestroyAd(string jsonString)
    {
        base.DestroyAd(jsonString);
        UnityCallBack((int)SdkMethodEnum.DestroyAd, jsonString);
    }


    public override void InitiatePurchase(string jsonString)
    {
        base.InitiatePurchase(jsonString);
        // The JSON must have an iAPType entry whose text is an IAPType member name, e.g.
        // {"iAPType":"AppStore"}; Enum.Parse throws on any other name.
        var jsonData = JsonMapper.ToObject(jsonString);
        var iAPType = (IAPType)Enum.Parse(typeof(IAPType), jsonData["iAPType"].ToString());
        IAPProvider iAPProvider;
        // When no provider is registered for that type, nothing is sent to native code and no
        // callback runs. The base IAPProvider invokes the callback at once with the same JSON, so
        // the native call then receives the request unchanged.
        if (iAPProviderDic.TryGetValue(iAPType, out iAPProvider))
        {
            iAPProvider.InitiatePurchase(jsonString, (json) =>
            {
                UnityCallBack((int)SdkMethodEnum.InitiatePurchase, json);
            });
        }
    }

    public override void RestorePurchases(string jsonString)
    {
        base.RestorePurchases(jsonString);
        UnityCallBack((int)SdkMethodEnum.RestorePurchases, jsonString);
    }

    public override void RetrieveProducts(string jsonString)
    {
        base.RetrieveProducts(jsonString);
        UnityCallBack((int)SdkMethodEnum.RetrieveProducts, jsonString);
    }

    public override void RetrieveTransaction(string jsonString)
    {
        base.RetrieveTransaction(jsonString);
        UnityCallBack((int)SdkMethodEnum.RetrieveTransaction, jsonString);
    }

    public override void RequestPermission(string jsonString)
    {
        base.RequestPermission(jsonString);
        UnityCallBack((int)SdkMethodEnum.RequestPermission, jsonString);
    }

    public override void TryIdentityVerification(string jsonString)
    {
        base.TryIdentityVerification(jsonString);
        UnityCallBack((int)SdkMethodEnum.TryIdentityVerification, jsonString);
    }

    public override void IsIdentityVerification(string jsonString)
    {
        base.IsIdentityVerification(jsonString);
        UnityCallBack((int)SdkMethodEnum.IsIdentityVerification, jsonString);
    }

    public override void FinishTransaction(string jsonString)
    {
        base.FinishTransaction(jsonString);
        UnityCallBack((int)SdkMethodEnum.FinishTransaction, jsonString);
    }
}
