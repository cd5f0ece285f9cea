/// <summary>
/// Adds no overrides, so every request and callback is a no-op.
/// </summary>
public class NineGameChannelProvider : ChannelProvider
{
}
