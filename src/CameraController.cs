using UnityEngine;
public class CameraController : MonoBehaviour {
     public GameObject player;  
 //Public variable to store a reference to the player game object   
    public Vector3 offset;
	void Start () {
        
    }
	void LateUpdate () {
      // The camera follows only while the ball is falling, so it stays still before the first tap.
      if (PlayerController.agent.playerFall==true)
        {
            transform.position = player.transform.position + offset;
        }
	}
}
