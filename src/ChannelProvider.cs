using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// 渠道SDK基类提供者【父类】
/// </summary>
public class ChannelProvider : IChannelProvider
{
    /// <summary>
    /// Base class for every channel. Each request has a matching On* callback, and every method is
    /// a no-op unless a subclass overrides it.
    /// </summary>
    public virtual void Common(string jsonString)
    {
    }

    virtual public void OnCommon(string jsonString)
    {
    }

    /// <summary>
    /// 第三方广告销毁
    /// </summary>
    /// <param name="jsonString">json数据：广告类型</param>
    public virtual void DestroyAd(string jsonString)
    {

    }
    /// <summary>
    /// 第三方广告初始化
    /// </summary>
    /// <param name="jsonString">json数据：广告类型</param>
    public virtual void InitAd(string jsonString)
    {
    }
    /// <summary>
    /// 第三方广告加载
    /// </summary>
    /// <param name="jsonString">json数据：广告类型</param>
    public virtual void LoadAd(string jsonString)
    {
    }
    /// <summary>
    /// 第三方广告播放
    /// </summary>
    /// <param name="jsonString">json数据：广告类型、广告位</param>
    public virtual void PlayAd(string jsonString)
    {
    }

    /// <summary>
    /// 第三方广告销毁回调
    /// </summary>
    /// <param name="jsonString">json数据：广告类型</param>
    public virtual void OnDestroyAd(string jsonString)
    {
    }
    /// <summary>
    /// 第三方广告初始化回调
    /// </summary>
    /// <param name="jsonString">json数据：广告类型</param>
    public virtual void OnInitAd(string jsonString)
    {
    }
    /// <summary>
    /// 第三方广告加载回调
    /// </summary>
    /// <param name="jsonString">json数据：广告类型</param>
    public virtual void OnLoadAd(string jsonString)
    {
    }
    /// <summary>
    /// 第三方广告播放回调
    /// </summary>
    /// <param name="jsonString"></param>
    public virtual void OnPlayAd(string jsonString)
    {
    }


    /// <summary>
    /// SDK广告初始化
    /// </summary>
    public virtual void InitAdSdk(string jsonString)
    {
    }
    /// <summary>
    /// IAP初始化
    /// </summary>
    public virtual void InitIAP(string jsonString)
    {
    }
    /// <summary>
    /// 初始化SDK
    /// </summary>
    public virtual void InitSdk(string jsonString)
    {
    }


    /// <summary>
    /// Sends one InitAd request per EADType, each with a payload like {"adType":"RewardVideo"}. The
    /// incoming JSON is ignored.
    /// </summary>
    virtual public void OnInitAdSdk(string jsonString)
    {
        foreach (EADType eadType in Enum.GetValues(typeof(EADType)))
        {
            JsonData jsonData = new JsonData();
            jsonData["adType"] = eadType.ToString();
            InitAd(jsonData.ToJson());
        }
    }

    /// <summary>
    /// IAP初始化回调
    /// </summary>
    virtual public void OnInitIAP(string jsonString)
    {
    }
    /// <summary>
    /// SDK初始化回调
    /// </summary>
    virtual public void OnInitSdk(string jsonString)
    {
    }

    /// <summary>
    /// 渠道SDK登录
    /// </summary>
    public virtual void Login(string jsonString)
    { }
    /// <summary>
    /// 渠道SDK登出
    /// </summary>
    public virtual void Logout(string jsonString)
    { }
    /// <summary>
    /// 渠道SDK退出
    /// </summary>
    public virtual void Quit(string jsonString)
    { }
    /// <summary>
    /// 渠道SDK登录回调
    /// </summary>
    public virtual void OnLogin(string jsonString)
    { }
    /// <summary>
    /// 渠道SDK登出回调
    /// </summary>
    public virtual void OnLogout(string jsonString)
    { }
    /// <summary>
    /// 渠道SDK退出回调
    /// </summary>
    public virtual void OnQuit(string jsonString)
    {
        // Quits only when "result" is the boolean true. A non-boolean value counts as false, while
        // an empty or malformed string makes the parse throw.
        JsonData jsonData = JsonMapper.ToObject(jsonString);
        if (jsonData["result"].IsBoolean ? (bool)jsonData["result"] : false)
        {
            Application.Quit();
        }
    }
    /// <summary>
    /// 产品已交付给客户端,完成支付
    /// </summary>
    public virtual void FinishTransaction(string jsonString)
    {

    }
    /// <summary>
    /// 支付商品
    /// </summary>
    public virtual void InitiatePurchase(string jsonString)
    {

    }
    /// <summary>
    /// 恢复以往的支付
    /// </summary>
    public virtual void RestorePurchases(string jsonString)
    {

    }
    /// <summary>
    /// 获取IAP商品价格
    /// </summary>
    /// <param name="jsonString"></param>
    public virtual void RetrieveProducts(string jsonString)
    {

    }
    /// <summary>
    /// 获取苹果订单
    /// </summary>
    /// <param name="jsonString"></param>
    public virtual void RetrieveTransaction(string jsonString)
    {

    }
    /// <summary>
    /// 支付消耗
    /// </summary>
    /// <param name="jsonString"></param>
    public virtual void OnFinishTransaction(string jsonString)
    {

    }
    /// <summary>
    /// IAP支付
    /// </summary>
    virtual public void OnInitiatePurchase(string jsonString)
    {
    }
    /// <summary>
    /// 补单商品 赠送
    /// </summary>
    virtual public void OnRestorePurchases(string jsonString)
    {
    }
    /// <summary>
    /// 获取IAP商品价格回调
    /// </summary>
    /// <param name="jsonString"></param>
    virtual public void OnRetrieveProducts(string jsonString)
    {
    }
    /// <summary>
    /// 获取苹果订单回调
    /// </summary>
    /// <param name="jsonString"></param>
    virtual public void OnRetrieveTransaction(string jsonString)
    {
    }
    /// <summary>
    /// 判断是否完成实名认证
    /// </summary>
    /// <param name="jsonString"></param>
    public virtual void IsIdentityVerification(string jsonString)
    {

    }
    /// <summary>
    /// 验证实名认证
    /// </summary>
    /// <param name="jsonString"></param>
    public virtual void TryIdentityVerification(string jsonString)
    {

    }
    /// <summary>
    /// 判断是否完成实名认证
    /// </summary>
    /// <param name="jsonString"></param>
    public virtual void OnIsIdentityVerification(string jsonString)
    {

    }
    /// <summary>
    /// 验证实名认证
    /// </summary>
    /// <param name="jsonString"></param>
    public virtual void OnTryIdentityVerification(string jsonString)
    {

    }

    public virtual void RequestPermission(string jsonString)
    {

    }

    public virtual void OnRequestPermission(string jsonString)
    {

    }
  

    /// <summary>
    /// IAP支付类提供者
    /// </summary>
    protected readonly Dictionary<IAPType, IAPProvider> iAPProviderDic = new Dictionary<IAPType, IAPProvider>();
}
