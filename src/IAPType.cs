/// <summary>
/// 支付类型
/// </summary>
public enum IAPType
{
    AppStore
}
