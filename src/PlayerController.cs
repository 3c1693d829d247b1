/*
 * Moves the falling player: while playerFall is set, Update speeds up the fall, scrolls and tints
 * the tube, and turns the player with MouseDrag's drag value; trigger contacts handle crashes,
 * scoring, power mode and bananas through the GameManager, GameData and AudioManager singletons.
 * mColor cycles on a timer started in Start, and SetOffPower ends power mode 5 s after a pickup.
 */
using Firebase.Analytics;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayerController : MonoBehaviour
{
    //Player speed set
    public float jumpHight;
    public float fallGravety;
    public float JumpVal;
    public float powerSpeed;
    public bool playerFall;

    //Power
    public int isInPower;

    //blast 
    public int blastEffect;
    public GameObject blast;
    public GameObject blastAtPosition;
    public AudioSource blastSound;

    public static PlayerController agent;
    public GameObject AnimScore;
    public GameObject AnimBananaScore;

    public int levelNum;

    //show a encouraging word after each game
    public string[] encourageWords;

    //To rate for first time
    public int rateUser;

    public bool jumpAnim;

    //GameObjects
    public GameObject circleTube;
    public Material obsticleMaterial;

    //color chnge
    public Color startColor;
    public Color[] endColor;
    public Color[] opsiteColor;
    public float timee;
    public int mColor;

    //roation
    public float moveUV;

    public Vector3 screenPos;

    void Start()
    {
        //Defining Instance
        agent = this;
        // The main menu uses child 0; every other scene shows the child indexed by the saved
        // current player.
        if (SceneManager.GetActiveScene().name != "MainMenu")
        {
            //GameData For Player;
            transform.GetChild(GameData.GetCurrentPlayer()).gameObject.SetActive(true);
        }
        // Cycles mColor every timee seconds after a 1 s delay; the same timee is later the Lerp
        // factor, which Color.Lerp clamps to 0..1.
        InvokeRepeating("changeColor", 1, timee);

    }

    // Update is called once per frame
    void Update()
    {
        if (playerFall)
        {
            // Fall speed grows by fallGravety each frame and is capped at 50; powerSpeed drops by
            // 0.2 per frame, so a boost of 50 lasts 250 frames.
            JumpVal = JumpVal + fallGravety;
            if (JumpVal > 50)
            {
                JumpVal = 50;
            }
            if (powerSpeed != 0)
            {
                powerSpeed = Mathf.Max(powerSpeed - 0.2f, 0);
                moveUV += 0.01f;
                print("Power" + powerSpeed);
            }
            // Moves down by (JumpVal + powerSpeed) units per second, for example 100 units/s at
            // the cap with a fresh boost.
            transform.position = new Vector3(transform.position.x, transform.position.y - (JumpVal + powerSpeed) * Time.deltaTime, transform.position.z);
            if (JumpVal > 0)
            {
                // jumpAnim makes the jump trigger fire once each time it is set; the main menu
                // animates child 0 instead of the current player's child.
                if (jumpAnim == true)
                {
                    jumpAnim = false;
                    if (SceneManager.GetActiveScene().name != "MainMenu")
                    {
                        transform.GetChild(GameData.GetCurrentPlayer()).GetComponent<Animator>().SetTrigger("jump");
                    }
                    else if (SceneManager.GetActiveScene().name == "MainMenu")
                    {
                        transform.GetChild(0).GetComponent<Animator>().SetTrigger("jump");
                    }
                }
            }
            // The tube scrolls faster as the fall speeds up; exactly 20 falls through to the
            // fastest step, as does any value from 40 up.
            if (JumpVal < 20)
            {
                moveUV += 0.005f;
            }
            else if (JumpVal > 20 && JumpVal < 40)
            {
                moveUV += 0.007f;
            }
            else
            {
                moveUV += 0.009f;
            }
            if (SceneManager.GetActiveScene().name == "GamePlay")
            {
                // roty already includes MouseDrag's Deg2Rad factor; here it is scaled by deltaTime
                // and applied around the world up axis.
                transform.RotateAround(Vector3.up, MouseDrag.instance.roty * Time.deltaTime);
                // Below 20 the tube scrolls only vertically; from 20 on it also scrolls sideways
                // by the same amount.
                if (JumpVal < 20)
                {
                    circleTube.GetComponent<MeshRenderer>().material.SetTextureOffset("_MKGlowTex", new Vector2(0f, -moveUV));
                    circleTube.GetComponent<MeshRenderer>().material.SetTextureOffset("_MainTex", new Vector2(0f, -moveUV));
                }
                else
                {
                    circleTube.GetComponent<MeshRenderer>().material.SetTextureOffset("_MKGlowTex", new Vector2(moveUV, -moveUV));
                    circleTube.GetComponent<MeshRenderer>().material.SetTextureOffset("_MainTex", new Vector2(moveUV, -moveUV));
                }
            }

            // endColor and opsiteColor are indexed by mColor, which runs from 0 to 4, so each
            // needs at least five entries.
            circleTube.GetComponent<MeshRenderer>().material.SetColor("_MKGlowColor", Color.Lerp(startColor, endColor[mColor], timee));
            obsticleMaterial.SetColor("_MKGlowColor", Color.Lerp(startColor, opsiteColor[mColor],timee));
        }
    }

    /// <summary>
    /// Ends power mode: clears the flag, hides the power effect and the progress bar, resets the
    /// player child's rotation and drops the speed boost.
    /// </summary>
    public void SetOffPower()
    {
        isInPower = 0;
        GameManager.instance.powerEffect.SetActive(false);
        transform.GetChild(GameData.GetCurrentPlayer()).localEulerAngles = new Vector3(0, -180, 0);
        GameManager.instance.powerProgress.gameObject.SetActive(false);
        powerSpeed = 0;
    }

    void OnTriggerEnter(Collider other)
    {
        // A ring counts as a hit only while its renderer is shown; hidden rings are gaps, and
        // power mode ignores hits.
        if (other.tag == "Save")
        {
            if (other.GetComponent<MeshRenderer>().enabled == true)
            {
                if (isInPower != 1)
                {
                    Handheld.Vibrate();
                    GameManager.instance.crackParticles.SetActive(true);
                    transform.GetChild(GameData.GetCurrentPlayer()).gameObject.SetActive(false);
                    GameManager.instance.GameOver();
                    playerFall = false;
                    AudioManager.instance.crashSound.GetComponent<AudioSource>().Play();
                }
            }
        }
        if (other.tag == "score")
        {
            GameManager.instance.score++;
            GameManager.instance.countPlatform++;
            // Every activePower-th scored platform enables power; with activePower 10 that is the
            // 10th, the 20th and so on, because the counter restarts at 0.
            if (GameManager.instance.countPlatform == GameManager.instance.activePower)
            {
                GameManager.instance.countPlatform = 0;
                GameManager.instance.SetPowerEnable();
            }
            GameManager.instance.score_T.text = string.Empty + GameManager.instance.score;
            if (GameManager.instance.score > GameData.GetBestScore())
            {
                GameData.SetBestScore(GameManager.instance.score);
            }
        }
        // The pickup's parent is hidden so it cannot trigger twice. A second pickup before 5 s
        // starts its own 5 s.
        if (other.tag == "Power")
        {
            // isInPower 1 makes ring hits harmless, and powerSpeed 50 is added to the fall speed
            // and decays in Update.
            isInPower = 1;
            powerSpeed = 50;
            GameManager.instance.powerEffect.SetActive(true);
            GameManager.instance.powerProgress.gameObject.SetActive(true);
            GameManager.instance.powerProgress.transform.GetChild(1).GetComponent<Image>().fillAmount = 1;
            other.transform.parent.gameObject.SetActive(false);
            CancelInvoke("SetOffPower");
            Invoke("SetOffPower", 5f);
            AudioManager.instance.powerSound.GetComponent<AudioSource>().Play();
        }
        if (other.tag == "Banana")
        {
            // add banannas to gameData
            GameData.SetBanana(GameData.GetBanana() + 5);
            //added banana to score
            GameManager.instance.bananaScore += 5;
            GameManager.instance.banana_T.text = string.Empty + GameData.GetBanana();

            // Hiding the renderer and the collider stops this banana from triggering again.
            other.GetComponent<MeshRenderer>().enabled = false;
            other.GetComponent<BoxCollider>().enabled = false;
            GameObject temp = Instantiate(AnimBananaScore, new Vector3(0f, 0f, 0f), Quaternion.identity);
            temp.transform.SetParent(FindObjectOfType<Canvas>().transform, false);
            temp.transform.GetChild(0).GetComponent<Text>().text = "+5";
            // The popup grows over 0.5 s, flies to the banana label from 0.5 s over 1 s, shrinks
            // from 1 s over 0.3 s and is destroyed at 2 s.
            iTween.ScaleTo(temp.gameObject, iTween.Hash("scale", new Vector3(1.0f, 1.0f, 1.0f), "islocal", true, "easetype", iTween.EaseType.easeOutSine, "time", .5f));
            iTween.MoveTo(temp.gameObject, iTween.Hash("delay", 0.5f, "position", GameManager.instance.banana_T.transform.position, "easetype", iTween.EaseType.spring, "time", 1f));
            iTween.ScaleTo(temp.gameObject, iTween.Hash("delay", 1f, "scale", new Vector3(0f, 0f, 0f), "islocal", true, "easetype", iTween.EaseType.linear, "time", 0.3f));
            Destroy(temp, 2f);
            //play dimond sound effect
            AudioManager.instance.dimondSound.GetComponent<AudioSource>().Play();
        }
    }
    private void changeColor()
    {
        mColor += 1;
        if (mColor > 4)
        {
            mColor = 0;
        }
    }
}
