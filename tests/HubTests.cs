using System;
using System.IO;
using Xunit;

// The tests share singletons, Console and the ads stand-in, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HubTests
{
    /// <summary>Runs the action and returns what it printed.</summary>
    public static string Printed(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter writer = new StringWriter();
        Console.SetOut(writer);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return writer.ToString();
    }

    [Fact]
    public void HubStartCreatesTheDebugChannelsEditorProvider()
    {
        Assert.Equal(ChannelEnum.Debug, HubSDKManager.Instance.CurrentChannel);
        Assert.IsType<EditorChannelProvider>(HubSDKManager.Instance.CurrentChannelProvider);
    }
}
