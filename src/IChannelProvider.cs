/// <summary>
/// 渠道SDK提供者接口，ChannelProvider实现
/// </summary>
public interface IChannelProvider
{
}
