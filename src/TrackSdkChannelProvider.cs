/*
 * Android provider bound to the Java class named by AndroidClassName, with empty handlers for
 * login, logout and identity-verification results.
 */
using LitJson;

public class TrackSdkChannelProvider : AndroidChannelProvider
{
    protected override string AndroidClassName => "com.valvania.tracksdk.TrackSdkManager";

    public override void OnLogin(string jsonString)
    {
    }

    public override void OnIsIdentityVerification(string jsonString)
    {
    }

    public override void OnTryIdentityVerification(string jsonString)
    {
    }

    public override void OnLogout(string jsonString)
    {
    }

   

    public override void IsIdentityVerification(string jsonString)
    {
        // The parse result is discarded; its only effect is that input LitJson cannot parse throws
        // here, before the request reaches Java.
        JsonMapper.ToObject(jsonString);
        base.IsIdentityVerification(jsonString);
    }

    public override void TryIdentityVerification(string jsonString)
    {
        JsonMapper.ToObject(jsonString);
        base.TryIdentityVerification(jsonString);
    }
}
