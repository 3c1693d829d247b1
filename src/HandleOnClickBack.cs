using UnityEngine;

public class HandleOnClickBack : MonoBehaviour
{
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {       
         // Checks GameData.currentScene each frame. The splash branch takes no action.
         if(GameData.currentScene== "SplashScreen")
        {
            
        }
    }
}
