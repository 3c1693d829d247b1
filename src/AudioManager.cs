using UnityEngine;

public class AudioManager : MonoBehaviour {
	public static AudioManager instance; //A single instance
	public GameObject BGM; //Background music object
	public GameObject btnSound; //Button click sound
	public GameObject dimondSound; //Collecting object sound
	public GameObject powerSound; //Collecting power sound
	public GameObject moveSound; //Player move sound
	public GameObject crashSound; //Crash sound

	//awake is called when the object is very initialized
	void Awake()
	{
		instance = this; //Set instance to this object
		// Survives scene loads so background music keeps playing across scenes.
		DontDestroyOnLoad(gameObject); //Set this object to never be deleted
		// A stored value of 1 means the player turned music off. This is checked once, at Awake.
		if (GameData.GetMusic() == 1) //If the music is set to off
		{
			print ("off");
			BGM.SetActive (false); //Set background music to inactive
		}
	}
}
