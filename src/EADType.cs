/// <summary>
/// 广告类型
/// </summary>
public enum EADType
{
    RewardVideo,
    Interstitial
}
