// Stand-in for the Unity Ads service: no ad is fetched; a shown video ad is printed.
namespace UnityEngine.Advertisements;

public static class Advertisement
{
    public static bool isInitialized { get; private set; }

    public static void Initialize(string gameId, bool testMode)
    {
        isInitialized = true;
        Debug.Log("Ads initialized for game " + gameId);
    }

    public static bool IsReady() => isInitialized;

    public static void Show() => Debug.Log("Video ad shown");
}
