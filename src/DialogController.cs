/*
 * Shows a message as a Text component on a new GameObject named after the dialog type, so
 * DialogType.Ok gives "OkDialog". The lowercase instance property returns the MonoSingleton
 * instance.
 */
using UnityEngine;
using UnityEngine.UI;
using Valvania.Utility;

public enum DialogType
{
    Ok
}

public enum DialogShow
{
    REPLACE_CURRENT
}

/// <summary>
/// 对话框管理，新对话框替换当前显示的对话框
/// </summary>
public class DialogController : MonoSingleton<DialogController>
{
    public static DialogController instance
    {
        get
        {
            return Instance;
        }
    }

    public void ShowDialog(DialogType dialogType, string message, DialogShow dialogShow)
    {
        GameObject dialog = new GameObject(dialogType + "Dialog");
        dialog.AddComponent<Text>();
        dialog.SetText(message);
    }
}
