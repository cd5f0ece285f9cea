// The start: plays the host's part (Unity, native callbacks) and the game's calls.
using System;

// Reading Instance creates the hub on first use; the tests expect it to start on the Debug channel
// with the editor provider.
HubSDKManager hub = HubSDKManager.Instance;
Console.WriteLine("Hub started: channel " + hub.CurrentChannel + ", provider " + hub.CurrentChannelProvider.GetType().Name);

Console.WriteLine("> InitSdk, Login, InitiatePurchase, PlayAd(level_end)");
hub.InitSdk();
hub.Login();
// The purchase request travels as a JSON string that names the store type and the product.
hub.InitiatePurchase("{\"iAPType\":\"AppStore\",\"productId\":\"coins_100\"}");
hub.PlayAd("level_end");

Console.WriteLine("> native callback OnLogCallBack");
// Calls the callback directly, as native code would by reaching the object through its name.
SDKCallBack.Instance.OnLogCallBack("login done");

Console.WriteLine("> UnityAdManager: Init, ShowRewardVideo(" + AdUnit.DoubleReward + ")");
UnityAdManager.Instance.Init();
// The lambda runs only when the reward ad finishes.
UnityAdManager.Instance.ShowRewardVideo(AdUnit.DoubleReward, () => Console.WriteLine("Reward paid: double coins"));

Console.WriteLine("> Quit");
hub.Quit();
