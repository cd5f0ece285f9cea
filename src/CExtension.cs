using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
/// <summary>
/// 游戏主要的工具类
/// </summary>
public static class CExtension
{
    /// <summary>
    /// 设置文本内容
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="value"></param>
    public static void SetText(this GameObject obj, string value)
    {
        // Does nothing when the object has no Text component; a null obj throws.
        Text text = obj.GetComponent<Text>();
        if (text != null)
        {
            text.text = value;
        }
    }
}
