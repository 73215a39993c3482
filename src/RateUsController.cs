using UnityEngine;

public class RateUsController : MonoBehaviour
{
    //key that will be used to determine whether the user has rated us yet or not.
    private const string RATE_PREFS_KEY = "IS_RATE";
    //we'll this string to navigate to the Google Play page.
    private const string androidGameURL = "market://details?id=com.example.app";
    //we'll use this string to nevigate to the App Store Rate Page.
    private const string iosGameURL = "itms-apps://itunes.apple.com/app/idYOUR_APP_ID";
    //the value that stores whether the user has rated yet or not (1 means the user has rated, default value is 0, which indicates that the user hasn't rated yet)
    public static int isRate = 0;

    /// <summary>
    /// A missing key reads as 0, so a first run counts as not rated. isRate is static, so the value
    /// outlives this destroyed prompt and is shared by every copy.
    /// </summary>
    void Start()
    {
        //get the value of isRate from the player preferences
        isRate = PlayerPrefs.GetInt(RATE_PREFS_KEY);
    }
    public void OnRateButton()
    {
        //set isRate to 1, which indicates the we have already rated
        isRate = 1;
        //redirect the user to Google Play Page
        Application.OpenURL(androidGameURL);
        //save the isRate value to our player preferences
        SavePrefs();
        //destroy the rate us prefab, no need for it anymore
        Destroy(gameObject);
    }
    public void OnCloseButton()
    {
        //the user has pressed on the close button, destroy the prefab
        Destroy(gameObject);
    }

    //function to save the value of isRate in the player preferences
    void SavePrefs()
    {
        PlayerPrefs.SetInt(RATE_PREFS_KEY, isRate);
        // Save writes to disk now rather than at a normal quit, so the flag survives if the app is
        // killed afterwards.
        PlayerPrefs.Save();
    }
}
