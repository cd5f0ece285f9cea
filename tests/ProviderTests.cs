/*
 * Checks how each channel provider leaves the game. The Android provider fetches the Java
 * singleton on construction and then sends OnUnityCallback calls. The Apple provider calls a
 * native function whose last call LastNativeCall reads back. The IAP providers hand the request
 * JSON to a callback. Malformed or unknown payloads are expected to throw before any native call.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

public class ProviderTests
{
    /// <summary>The last call that the iOS native stand-in received.</summary>
    [DllImport("__Internal")]
    static extern IntPtr LastUnityCallBack();

    /// <summary>
    /// The native side returns a UTF-8 C string in the form class name, method int and payload,
    /// separated by spaces; for example, Login gives "AppleChannelProvider 26" followed by the
    /// JSON.
    /// </summary>
    static string LastNativeCall()
    {
        return Marshal.PtrToStringUTF8(LastUnityCallBack());
    }

    class TrackUnitySpy : TrackUnitySdkChannelProvider
    {
        public int initIAPAnswers;
        public override void OnInitIAP(string jsonString) { initIAPAnswers++; }
    }

    [Fact]
    public void AndroidChannelFetchesTheJavaSingletonAndCallsIt()
    {
        TrackSdkChannelProvider provider = null;
        // Construction alone calls Instance() on the Java class with no arguments, which is why
        // the printed argument list is empty.
        Assert.Equal("Java: com.valvania.tracksdk.TrackSdkManager.Instance()\n",
            HubTests.Printed(() => provider = new TrackSdkChannelProvider()));
        Assert.Equal(HubTests.Java(SdkMethodEnum.TryIdentityVerification, "{\"id\":1}"),
            HubTests.Printed(() => provider.TryIdentityVerification("{\"id\":1}")));
    }

    [Fact]
    public void AndroidIdentityVerificationThrowsOnMalformedJsonBeforeJava()
    {
        TrackSdkChannelProvider provider = new TrackSdkChannelProvider();
        // Printing nothing shows the JSON is parsed before any Java call; the inner asserts catch
        // each throw.
        Assert.Equal("", HubTests.Printed(() =>
        {
            Assert.ThrowsAny<Exception>(() => provider.IsIdentityVerification("{id"));
            Assert.ThrowsAny<Exception>(() => provider.TryIdentityVerification("{id"));
        }));
    }

    [Fact]
    public void AppleChannelCallsNativeCode()
    {
        new AppleChannelProvider().Login("{\"user\":\"a\"}");
        Assert.Equal("AppleChannelProvider " + (int)SdkMethodEnum.Login + " {\"user\":\"a\"}", LastNativeCall());
    }

    [Fact]
    public void ApplePurchaseNeedsAKnownIAPTypeAndInitIAP()
    {
        AppleChannelProvider provider = new AppleChannelProvider();
        string purchase = "{\"iAPType\":\"AppStore\",\"productId\":\"coins\"}";
        // An unknown store type throws, and so does a payload with no iAPType.
        Assert.ThrowsAny<Exception>(() => provider.InitiatePurchase("{\"iAPType\":\"GooglePlay\"}"));
        Assert.ThrowsAny<Exception>(() => provider.InitiatePurchase("{\"productId\":\"coins\"}"));
        // Without InitIAP the purchase is not forwarded, so the last native call stays Logout,
        // with an empty payload after the space.
        provider.Logout("");
        provider.InitiatePurchase(purchase);
        Assert.Equal("AppleChannelProvider " + (int)SdkMethodEnum.Logout + " ", LastNativeCall());
        provider.InitIAP("");
        // After InitIAP, the same purchase reaches native code with its JSON unchanged.
        provider.InitiatePurchase(purchase);
        Assert.Equal("AppleChannelProvider " + (int)SdkMethodEnum.InitiatePurchase + " " + purchase, LastNativeCall());
    }

    [Fact]
    public void TrackUnitySdkInitSdkEndsInOnInitIAP()
    {
        TrackUnitySpy provider = new TrackUnitySpy();
        provider.InitSdk("");
        // InitSdk alone leads to exactly one OnInitIAP answer.
        Assert.Equal(1, provider.initIAPAnswers);
    }

    [Fact]
    public void IAPProvidersHandEachJsonToTheCallback()
    {
        foreach (IAPProvider provider in new[] { new IAPProvider(), new AppStoreIAPProvider(), new HuaweiIAPProvider() })
        {
            // DeclaredOnly takes the public instance methods IAPProvider itself declares. Each is
            // invoked with a JSON string and a string callback on every subclass instance, so
            // overrides are covered too.
            foreach (MethodInfo method in typeof(IAPProvider).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                string handed = null;
                method.Invoke(provider, new object[] { "{\"productId\":\"coins\"}", (Action<string>)(json => handed = json) });
                Assert.Equal("{\"productId\":\"coins\"}", handed);
                // A null callback must not make any method throw.
                method.Invoke(provider, new object[] { "{}", null });
            }
        }
    }
}
