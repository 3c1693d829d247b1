using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Holds the level slider and restarts gameplay after a pause.
/// </summary>
public class GamePlayUi : MonoBehaviour
{
    public Slider level;
    public static GamePlayUi instance;
    // Use this for initialization
    void Start()
    {
        instance = this;
    }

    public void Restart()
    {
        // Restores normal time, since pausing sets timeScale to 0 and that carries over into the
        // reloaded scene.
        Time.timeScale = 1;
        SceneManager.LoadScene("GamePlay");
    }
    // Update is called once per frame
    void Update()
    {

    }
}
