/*
 * Opens the Android share sheet with a plain-text message through Unity's Java bridge: it builds
 * an ACTION_SEND Intent that carries subject and body as the subject and text extras.
 */
using UnityEngine;

public class ShareApp : MonoBehaviour
{
    private string subject = "Survival Forrest Craft";

    private string body = "Check Out This Game. https://play.google.com/store/apps/details?id=com.DraviRia.SurvivalForestCraft";

    public void shareText()
    {
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");

        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);

        // The Intent has to be started from the running Android activity, which UnityPlayer
        // exposes as currentActivity. AndroidJavaClass calls only work in an Android player.
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("startActivity", intentObject);
    }
}
