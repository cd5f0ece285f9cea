/// <summary>
/// 渠道
/// </summary>
public enum ChannelEnum
{
    Debug,
    UnityAd,
    Yomob,
    NineGame,
    TrackSdk,
    Apple,
    TrackUnitySdk
}
