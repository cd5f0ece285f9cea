using LitJson;
using Valvania.Utility;
using UnityEngine;

/// <summary>
/// Unity MonoSingleton whose public methods take one string so native code can call them by method
/// name.
/// </summary>
public class SDKCallBack : MonoSingleton<SDKCallBack>
{

    /// <summary>
    /// 日志回调
    /// </summary>
    /// <param name="msg">日志信息</param>
    public void OnLogCallBack(string msg)
    {
        // Only writes the message to the Unity log; nothing is parsed.
        Debug.Log("Android日志: " + msg);
    }


    /// <summary>
    /// SDK回调
    /// </summary>
    /// <param name="jsonString">回调结果</param>
    public void OnSDKCallBack(string jsonString)
    {
        JsonData jsonData = JsonMapper.ToObject(jsonString);
        HubSDKManager.Instance.OnSdkCallback((SdkMethodEnum)(int)jsonData["sdkMethodEnum"], jsonData["jsonString"].ToString());
    }

    /// <summary>
    /// 广告开关回调
    /// </summary>
    /// <param name="jsonString"></param>
    public void OnAdSwitchSDKCallBack(string jsonString)
    {
    }
}
