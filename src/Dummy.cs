/*
 * On Android, reads the device's secure android_id setting through the Java bridge: the
 * UnityPlayer's current activity, then its content resolver, then Settings.Secure.getString. The
 * result goes into the id text, which is left untouched on other platforms. GamePlayUi loads the
 * GamePlay scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Dummy : MonoBehaviour
{
    public Text id;
    void Start()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = up.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaObject contentResoler = currentActivity.Call<AndroidJavaObject>("getContentResolver");
            AndroidJavaClass secure = new AndroidJavaClass("android.provider.Settings$Secure");
            string myId = secure.CallStatic<string>("getString", contentResoler, "android_id");
            id.text = string.Empty + myId;
        }
    }

    void Update()
    {

    }
    public void GamePlayUi()
    {
        SceneManager.LoadScene("GamePlay");
    }
}
