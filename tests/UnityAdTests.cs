/*
 * Tests the Unity Ads manager against the Advertisement class in this build, whose Show calls each
 * listener with start and finish events. The tests set its readiness and the viewer's outcome
 * themselves. Messages are checked through console output, so the Chinese strings are compared
 * exactly. Tests that change isInitialized or viewerResult reset them in finally blocks, because
 * the manager is a shared singleton and later tests need ready, finished ads.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class UnityAdTests
{
    const string Started = "广告开始播放";

    static UnityAdManager Manager()
    {
        // Init runs on every call; InitListensOnce shows that repeating it adds no second
        // listener.
        UnityAdManager.Instance.Init();
        return UnityAdManager.Instance;
    }

    static int Count(string text, string part)
    {
        // Counts occurrences: splitting "a-b-a" on "a" gives three pieces, so the count is 2.
        return text.Split(part).Length - 1;
    }

    [Fact]
    public void RewardVideoPaysItsRewardOnce()
    {
        UnityAdManager manager = Manager();
        int rewards = 0;
        string printed = HubTests.Printed(() =>
        {
            manager.ShowRewardVideo(AdUnit.AdTips, () => rewards++);
            // The second Show of the same placement finds no stored reward, so rewards stays at 1,
            // and the manager logs a message containing the placement id.
            Advertisement.Show(AdUnit.AdTips);
        });
        Assert.Equal(1, rewards);
        Assert.Contains("未找到对应的回调," + AdUnit.AdTips, printed);
    }

    [Fact]
    public void InitListensOnce()
    {
        UnityAdManager manager = Manager();
        // Started is printed once per start event, so a count of one means a single listener after
        // two Init calls.
        Assert.Equal(1, Count(HubTests.Printed(() => { manager.Init(); manager.ShowInterstitialAd(AdUnit.InterstitialAd); }), Started));
    }

    [Fact]
    public void AdsThatAreNotReadyLogAndPayNothing()
    {
        UnityAdManager manager = Manager();
        int rewards = 0;
        // Makes IsReady false, so each show call only logs its own not-ready error and never calls
        // the reward.
        Advertisement.isInitialized = false;
        try
        {
            Assert.Equal("Error: 广告尚未准备好\n", HubTests.Printed(() => manager.ShowRewardVideo(AdUnit.DoubleReward, () => rewards++)));
            Assert.Equal("Error: 广告尚未就绪\n", HubTests.Printed(() => manager.ShowInterstitialAd(AdUnit.InterstitialAd)));
        }
        finally
        {
            Advertisement.isInitialized = true;
        }
        Assert.Equal(0, rewards);
    }

    [Fact]
    public void SkippedOrFailedRewardedAdsShowADialog()
    {
        UnityAdManager manager = Manager();
        try
        {
            Advertisement.viewerResult = ShowResult.Skipped;
            // A skip gives a dialog that differs per placement; a failure gives one shared
            // message; a failed interstitial shows no dialog.
            Assert.EndsWith("[OkDialog] 跳过广告, 获取提示失败\n", HubTests.Printed(() => manager.ShowRewardVideo(AdUnit.AdTips, null)));
            Assert.EndsWith("[OkDialog] 跳过广告,获取双倍奖励失败\n", HubTests.Printed(() => manager.ShowRewardVideo(AdUnit.DoubleReward, null)));
            Advertisement.viewerResult = ShowResult.Failed;
            Assert.EndsWith("[OkDialog] 广告暂未准备好，请稍后再试\n", HubTests.Printed(() => manager.ShowRewardVideo(AdUnit.DoubleReward, null)));
            Assert.DoesNotContain("Dialog", HubTests.Printed(() => manager.ShowInterstitialAd(AdUnit.InterstitialAd)));
        }
        finally
        {
            Advertisement.viewerResult = ShowResult.Finished;
        }
    }

    [Fact]
    public void FinishedInterstitialLogsNoMissingReward()
    {
        UnityAdManager manager = Manager();
        // A finished interstitial prints only the start line, logged as an error with a full-width
        // colon before the placement id, and no missing-reward message.
        Assert.Equal("Error: " + Started + "：" + AdUnit.InterstitialAd + "\n",
            HubTests.Printed(() => manager.ShowInterstitialAd(AdUnit.InterstitialAd)));
    }

    [Fact]
    public void OnDestroyStopsListening()
    {
        UnityAdManager manager = Manager();
        // OnDestroy is private, so reflection calls it; after that, Show reaches no listener of
        // the manager and prints nothing.
        typeof(UnityAdManager).GetMethod("OnDestroy", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, null);
        string printed = HubTests.Printed(() => Advertisement.Show(AdUnit.AdTips));
        // This reset comes after printed was captured, so it cannot affect the assertion.
        Advertisement.isInitialized = false;
        Manager();
        Assert.Equal("", printed);
    }

    [Fact]
    public void DialogShowsItsMessageAsText()
    {
        // ShowDialog prints through the Text setter, giving "[OkDialog]" followed by the message.
        Assert.Equal("[OkDialog] 已领取\n",
            HubTests.Printed(() => DialogController.instance.ShowDialog(DialogType.Ok, "已领取", DialogShow.REPLACE_CURRENT)));
    }

    [Fact]
    public void SetTextSetsTheTextOrLeavesTheObjectAlone()
    {
        GameObject label = new GameObject("Label");
        Text text = label.AddComponent<Text>();
        label.SetText("Level 2");
        Assert.Equal("Level 2", text.text);
        GameObject empty = new GameObject("Empty");
        // On an object without a Text component, SetText prints nothing and does not throw.
        Assert.Equal("", HubTests.Printed(() => empty.SetText("Level 2")));
    }
}
