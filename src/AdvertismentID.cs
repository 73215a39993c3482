/// <summary>
/// Holds the Unity Ads game ID constants; Start in Advertisment uses the Android one.
/// </summary>
public sealed class AdvertismentID
{
    public const string unityAdsAndroidID = "YOUR_UNITY_ADS_ANDROID_GAME_ID";//unity android版本广告id
    public const string unityAdsIOSID = "YOUR_UNITY_ADS_IOS_GAME_ID";//unity ios版本广告id

}
