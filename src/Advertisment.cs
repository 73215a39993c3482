/*
 * Initializes Unity Ads on Start if not yet initialized, and keeps a static handle so other code
 * can call ShowVideo.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Advertisment : MonoBehaviour
{
    //App初始化检查广告展示用
    public static Advertisment instance;
    private void Awake() 
    {
        // Each Awake overwrites the handle, so the last instance to wake is the one reached.
        instance = this;
    }
    void Start()
    {
        if (!Advertisement.isInitialized)
        {
            Advertisement.Initialize(AdvertismentID.unityAdsAndroidID, false);
        }
    }

    #region SHOW VIDEO AD
    /// <summary>
    /// 展示video广告
    /// </summary>
    public void ShowVideo()
    {
        // Returns without feedback when no ad is ready.
        if (!Advertisement.IsReady())
        {
            return;
        }
        Advertisement.Show();
    }
    #endregion
}
