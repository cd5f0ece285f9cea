/*
 * Forwards every channel request to a Java singleton on Android. The constructor looks up the Java
 * class named by AndroidClassName, calls its static Instance method once and keeps the returned
 * object. Each override then calls that object's callback method with two arguments: the request's
 * SdkMethodEnum value as an int, and the JSON string unchanged. Subclasses choose the Java class
 * by overriding AndroidClassName. Results come back to Unity separately, not as return values.
 */
using UnityEngine;

public class AndroidChannelProvider : ChannelProvider
{
    /// <summary>
    /// The Java object returned by the static Instance call; every request method goes through it,
    /// so it must be set before any request runs.
    /// </summary>
    protected AndroidJavaObject androidJavaObject;

    protected virtual string AndroidClassName { get; }
    /// <summary>
    /// Name of the single Java method that receives all requests; the int argument tells the Java
    /// side which request it is, so one entry point serves the whole enum.
    /// </summary>
    protected virtual string AndroidMethonName
    {
        get
        {
            return "OnUnityCallback";
        }
    }
    protected const string InstanceName = "Instance";
    /// <summary>
    /// Reads AndroidClassName through virtual dispatch while the base constructor runs, so a
    /// subclass override must return a constant and not depend on fields the subclass sets in its
    /// own constructor.
    /// </summary>
    public AndroidChannelProvider()
    {
        var androidJavaClass = new AndroidJavaClass(AndroidClassName);
        androidJavaObject = androidJavaClass.CallStatic<AndroidJavaObject>(InstanceName);
    }


    public override void Common(string jsonString)
    {
        // Example: Common("{}") calls the Java method with (int)SdkMethodEnum.Common and "{}";
        // every other override differs only in the enum value it passes.
        androidJavaObject.Call(AndroidMethonName, (int)SdkMethodEnum.Common, jsonString);
    }
    public override void RequestPermission(string jsonString)
    {
        androidJavaObject.Call(AndroidMethonName, (int)SdkMethodEnum.RequestPermission, jsonString);
    }


    public override void InitSdk(string jsonString)
    {
        androidJavaObject.Call(AndroidMethonName, (int)SdkMethodEnum.InitSdk, jsonString);
    }
    public override void InitAdSdk(string jsonString)
    {
        androidJavaObject.Call(AndroidMethonName, (int)SdkMethodEnum.InitAdSdk, jsonString);
    }

    public override void Login(string jsonString)
    {
        androidJavaObject.Call(AndroidMethonName, (int)SdkMethodEnum.Login, jsonString);
    }
    public override void Logout(string jsonString)
    {
        androidJavaObject.Call(AndroidMethonName, (int)SdkMethodEnum.Logout, jsonString);
    }
    public override void Quit(string jsonString)
    {
        androidJavaObject.Call(AndroidMethonName, (int)SdkMethodEnum.Quit, jsonString);
    }


    public override void DestroyAd(string jsonString)
    {
        androidJavaObject.Call(AndroidMethonName, (int)SdkMethodEnum.DestroyAd, jsonString);
    }
    public override void PlayAd(string jsonString)
    {
        androidJavaObject.Call(AndroidMethonName, (int)SdkMethodEnum.PlayAd, jsonString);
    }


    public override void InitIAP(string jsonString)
    {
        androidJavaObject.Call(AndroidMethonName, (int)SdkMethodEnum.InitIAP, jsonString);
    }
    public override void FinishTransaction(string jsonString)
    {
        androidJavaObject.Call(AndroidMethonName, (int)SdkMethodEnum.FinishTransaction, jsonString);
    }

    public override void InitAd(string jsonString)
    {
        androidJavaObject.Call(AndroidMethonName, (int)SdkMethodEnum.InitAd, jsonString);

    }

    public override void InitiatePurchase(string jsonString)
    {
        androidJavaObject.Call(AndroidMethonName, (int)SdkMethodEnum.InitiatePurchase, jsonString);
    }

    public override void IsIdentityVerification(string jsonString)
    {
        androidJavaObject.Call(AndroidMethonName, (int)SdkMethodEnum.IsIdentityVerification, jsonString);
    }

    public override void TryIdentityVerification(string jsonString)
    {
        androidJavaObject.Call(AndroidMethonName, (int)SdkMethodEnum.TryIdentityVerification, jsonString);
    }

    public override void LoadAd(string jsonString)
    {
        androidJavaObject.Call(AndroidMethonName, (int)SdkMethodEnum.LoadAd, jsonString);
    }
    public override void RestorePurchases(string jsonString)
    {
        androidJavaObject.Call(AndroidMethonName, (int)SdkMethodEnum.RestorePurchases, jsonString);
    }

    public override void RetrieveProducts(string jsonString)
    {
        androidJavaObject.Call(AndroidMethonName, (int)SdkMethodEnum.RetrieveProducts, jsonString);
    }

    public override void RetrieveTransaction(string jsonString)
    {
        androidJavaObject.Call(AndroidMethonName, (int)SdkMethodEnum.RetrieveTransaction, jsonString);
    }
}
