/*
 * Tests the hub's routing. Each request reaches the channel provider with its JSON payload, native
 * callbacks come back through SDKCallBack, and providers react to the answers. Results are checked
 * by capturing Console, where the Java bridge prints each call. Java() builds the exact line the
 * Android provider produces for a request. HubOn puts the provider under test in place of the one
 * a build would pick, and EditorSpy records the answers the editor provider gives itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

// The tests share singletons, Console and the ads stand-in, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HubTests
{
    /// <summary>
    /// This is the exact text, newline included, that shows Application.Quit ran.
    /// </summary>
    public const string Quits = "Application.Quit: the player quits\n";

    /// <summary>Runs the action and returns what it printed.</summary>
    public static string Printed(Action action)
    {
        // Saves the current writer so the finally block restores it even if the action throws;
        // otherwise later tests would keep writing into this StringWriter.
        TextWriter console = Console.Out;
        StringWriter writer = new StringWriter();
        Console.SetOut(writer);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        // Read after restoring, so the result holds only the action's output; if the action
        // throws, the exception propagates and nothing is returned.
        return writer.ToString();
    }

    /// <summary>What the Java bridge stand-in prints for one request of the Android channel.</summary>
    public static string Java(SdkMethodEnum method, string json)
    {
        // Example: Java(SdkMethodEnum.Login, "") ends in "OnUnityCallback(26, )" plus a newline,
        // because Login is the 27th member counted from 0 and string.Join prints the empty payload
        // as nothing.
        return "Java: com.valvania.tracksdk.TrackSdkManager.OnUnityCallback(" + (int)method + ", " + json + ")\n";
    }

    /// <summary>A hub whose provider is the one a build would pick.</summary>
    class HubOn : HubSDKManager
    {
        public HubOn(ChannelProvider provider)
        {
            // Runs after the base constructor, so it overrides whatever provider that constructor
            // set, and the hub's requests go to the given one.
            CurrentChannelProvider = provider;
        }
    }

    class EditorSpy : EditorChannelProvider
    {
        public List<string> answers = new List<string>();
        /// <summary>
        /// OnInitAd records only its name; the load and play answers keep their JSON so the tests
        /// can check the added result field.
        /// </summary>
        public override void OnInitAd(string jsonString) { answers.Add("OnInitAd"); }
        public override void OnLoadAd(string jsonString) { answers.Add(jsonString); }
        public override void OnPlayAd(string jsonString) { answers.Add(jsonString); }
    }

    [Fact]
    public void HubStartCreatesTheDebugChannelsEditorProvider()
    {
        // Reads the shared Instance, so this checks what the hub chose on first use; every test
        // that uses Instance sees the same object.
        Assert.Equal(ChannelEnum.Debug, HubSDKManager.Instance.CurrentChannel);
        Assert.IsType<EditorChannelProvider>(HubSDKManager.Instance.CurrentChannelProvider);
    }

    [Fact]
    public void HubRequestsReachTheProviderWithTheirPayloads()
    {
        HubSDKManager hub = new HubOn(new TrackSdkChannelProvider());
        string printed = Printed(() =>
        {
            hub.InitSdk();
            hub.Login();
            hub.Quit();
            hub.InitiatePurchase("{\"productId\":\"coins\"}");
            hub.InitAllAd();
            hub.PlayAd("level_end");
            hub.DestroyAd(EADType.Interstitial, 1);
        });
        // The expected order follows the calls: InitAllAd yields two InitAd requests, RewardVideo
        // then Interstitial, and PlayAd pairs the position with the RewardVideo type.
        Assert.Equal(Java(SdkMethodEnum.InitSdk, "") + Java(SdkMethodEnum.Login, "") + Java(SdkMethodEnum.Quit, "")
            + Java(SdkMethodEnum.InitiatePurchase, "{\"productId\":\"coins\"}")
            + Java(SdkMethodEnum.InitAd, "{\"adType\":\"RewardVideo\"}") + Java(SdkMethodEnum.InitAd, "{\"adType\":\"Interstitial\"}")
            + Java(SdkMethodEnum.PlayAd, "{\"adType\":\"RewardVideo\",\"adPosition\":\"level_end\"}")
            + Java(SdkMethodEnum.DestroyAd, "{\"adType\":\"Interstitial\",\"destroyType\":1}"), printed);
    }

    [Fact]
    public void NativeCallbacksReachTheHubAndTheLog()
    {
        // Builds the native envelope: OnQuit's int (31) as sdkMethodEnum and the escaped answer
        // JSON as the jsonString string. Routing it is expected to end in Application.Quit.
        string quit = "{\"sdkMethodEnum\": " + (int)SdkMethodEnum.OnQuit + ", \"jsonString\": \"{\\\"result\\\":true}\"}";
        Assert.Equal(Quits, Printed(() => SDKCallBack.Instance.OnSDKCallBack(quit)));
        Assert.Contains("login done", Printed(() => SDKCallBack.Instance.OnLogCallBack("login done")));
    }

    [Fact]
    public void OnSdkCallbackCallsTheOnHandlerAndIgnoresRequests()
    {
        HubSDKManager hub = new HubOn(new TrackSdkChannelProvider());
        // OnInitAdSdk, the answer to InitAdSdk, makes the Android provider request InitAd for both
        // ad types, while the bare request InitAdSdk prints nothing.
        Assert.Equal(Java(SdkMethodEnum.InitAd, "{\"adType\":\"RewardVideo\"}") + Java(SdkMethodEnum.InitAd, "{\"adType\":\"Interstitial\"}"),
            Printed(() => hub.OnSdkCallback(SdkMethodEnum.OnInitAdSdk, "")));
        Assert.Equal("", Printed(() => hub.OnSdkCallback(SdkMethodEnum.InitAdSdk, "")));
    }

    [Fact]
    public void OnQuitQuitsOnlyWhenResultIsTrue()
    {
        ChannelProvider provider = new ChannelProvider();
        Assert.Equal(Quits, Printed(() => provider.OnQuit("{\"result\":true}")));
        // Only the JSON boolean true quits: the string "true" is ignored, and an empty payload
        // throws because it does not parse.
        Assert.Equal("", Printed(() => provider.OnQuit("{\"result\":\"true\"}")));
        Assert.ThrowsAny<Exception>(() => provider.OnQuit(""));
    }

    [Fact]
    public void EditorChannelAnswersEachRequestAtOnce()
    {
        EditorSpy editor = new EditorSpy();
        // The editor answers synchronously by copying the request JSON and appending
        // "result":true. InitAdSdk produces two OnInitAd answers, as the expected list shows.
        editor.LoadAd("{\"adType\":\"RewardVideo\"}");
        editor.PlayAd("{\"adType\":\"RewardVideo\",\"adPosition\":\"level_end\"}");
        editor.InitAdSdk("");
        Assert.Equal(new[] { "{\"adType\":\"RewardVideo\",\"result\":true}",
            "{\"adType\":\"RewardVideo\",\"adPosition\":\"level_end\",\"result\":true}", "OnInitAd", "OnInitAd" }, editor.answers);
        Assert.Equal(Quits, Printed(() => HubSDKManager.Instance.Quit()));
    }

    [Fact]
    public void EditorChannelThrowsOnMalformedAdJson()
    {
        EditorSpy editor = new EditorSpy();
        Assert.ThrowsAny<Exception>(() => editor.LoadAd("{adType"));
        Assert.ThrowsAny<Exception>(() => editor.PlayAd("{adType"));
        // Each throw happens before any answer is recorded.
        Assert.Empty(editor.answers);
    }

    [Fact]
    public void NineGameAndUnityAdChannelsKeepTheBaseBehaviour()
    {
        foreach (ChannelProvider provider in new[] { new NineGameChannelProvider(), new ChannelProvider() })
        {
            // These providers print nothing for login, play and quit, unlike the Android provider,
            // which calls Java.
            Assert.Equal("", Printed(() => { provider.Login(""); provider.PlayAd("{}"); provider.Quit(""); }));
        }
    }
}
