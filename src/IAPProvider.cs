/*
 * Defines the purchase-item record and the base purchase provider that channel providers keep per
 * IAPType. Every method of IAPProvider invokes its callback synchronously with the input JSON
 * unchanged. A subclass that overrides nothing, like the App Store and Huawei providers, therefore
 * turns each request straight into a reply carrying the request's own data. A null callback is
 * skipped.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// 支付商品
/// </summary>
public class IAPItem
{
    public string productId;
    public string id;
}



/// <summary>
/// 支付基类【父类】
/// </summary>
public class IAPProvider
{
    public const string NAME = "IAPProvider";
    /// <summary>
    /// 商品列表
    /// </summary>
    public List<IAPItem> iAPItems = new List<IAPItem>();

    /// <summary>
    /// 初始化IAP
    /// </summary>
    /// <param name="jsonString">回调后返回键值对：商品productId    商品价格和描述</param>
    public virtual void InitIAP(string jsonString, Action<string> callBack)
    {
        callBack?.Invoke(jsonString);
    }

    /// <summary>
    /// 初始化IAP回调
    /// </summary>
    public virtual void OnInitIAP(string jsonString, Action<string> callBack)
    {
        callBack?.Invoke(jsonString);
    }

    /// <summary>
    /// 产品已交付给客户端,完成支付
    /// </summary>
    /// <param name="jsonString">json参数</param>
    public virtual void FinishTransaction(string jsonString, Action<string> callBack)
    {
        callBack?.Invoke(jsonString);
    }

    /// <summary>
    /// 调起支付IAP
    /// </summary>
    /// <param name="jsonString">支付商品productId</param>
    public virtual void InitiatePurchase(string jsonString, Action<string> callBack)
    {
        // AppleChannelProvider passes a lambda here that forwards the JSON to native code, so with
        // this base body the purchase request reaches native code unchanged within the same call.
        callBack?.Invoke(jsonString);
    }


    /// <summary>
    /// 恢复以往的支付【IAP 苹果弹出一定数量的消费型商品】
    /// </summary>
    public virtual void RestorePurchases(string jsonString, Action<string> callBack)
    {
        callBack?.Invoke(jsonString);
    }


    /// <summary>
    /// 获取IAP商品价格
    /// </summary>
    /// <param name="jsonString">苹果商品id集合</param>
    public virtual void RetrieveProducts(string jsonString, Action<string> callBack)
    {
        callBack?.Invoke(jsonString);
    }
    /// <summary>
    /// An override that does its work later must call callBack itself to produce a reply; if it
    /// never does, the caller gets nothing back.
    /// </summary>
    public virtual void RetrieveTransaction(string jsonString, Action<string> callBack)
    {
        callBack?.Invoke(jsonString);
    }

    /// <summary>
    /// 支付消耗
    /// </summary>
    /// <param name="jsonString"></param>
    public virtual void OnFinishTransaction(string jsonString, Action<string> callBack)
    {
        callBack?.Invoke(jsonString);
    }

    /// <summary>
    /// IAP支付回调
    /// </summary>
    public virtual void OnInitiatePurchase(string jsonString,Action<string> callBack)
    {
        callBack?.Invoke(jsonString);
    }

    /// <summary>
    /// 所有补单商品 赠送
    /// </summary>
    /// <param name="jsonString">回调后返回苹果商品id</param>
    public virtual void OnRestorePurchases(string jsonString,Action<string> callBack)
    {
        callBack?.Invoke(jsonString);
    }


    public virtual void OnRetrieveProducts(string jsonString, Action<string> callBack)
    {
        callBack?.Invoke(jsonString);
    }
    public virtual void OnRetrieveTransaction(string jsonString, Action<string> callBack)
    {
        callBack?.Invoke(jsonString);
    }

   
}
