/// <summary>
/// SDK方法枚举；其int值传给Java和iOS，两边须使用同样的编号
/// </summary>
public enum SdkMethodEnum
{
    /// <summary>
    /// Numbers come from position, counted from 0, so inserting, removing or reordering a member
    /// renumbers every member after it.
    /// </summary>
    Common,
    OnCommon,

    /// <summary>
    /// Each request sits right before its On answer, which is one higher; the tests expect the hub
    /// to ignore a bare request value such as InitAdSdk.
    /// </summary>
    InitSdk,
    OnInitSdk,
    InitAdSdk,
    OnInitAdSdk,
    InitIAP,
    OnInitIAP,

    InitAd,
    OnInitAd,
    LoadAd,
    OnLoadAd,
    PlayAd,
    OnPlayAd,
    DestroyAd,
    OnDestroyAd,

    InitiatePurchase,
    OnInitiatePurchase,
    FinishTransaction,
    OnFinishTransaction,
    RestorePurchases,
    OnRestorePurchases,
    RetrieveProducts,
    OnRetrieveProducts,
    RetrieveTransaction,
    OnRetrieveTransaction,

    Login,
    OnLogin,
    Logout,
    OnLogout,
    Quit,
    OnQuit,

    RequestPermission,
    OnRequestPermission,
    IsIdentityVerification,
    OnIsIdentityVerification,
    TryIdentityVerification,
    OnTryIdentityVerification
}
