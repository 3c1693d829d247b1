/*
 * Sets up one platform: Awake picks a single leaf prefab index for all child LeafsHandlers, and
 * the first mouse press hides the tap prompt and the starting ring.
 */
using Firebase;
using UnityEngine;

public class RotateSet : MonoBehaviour
{
    public Vector3 mPrePos = Vector3.zero;
    public Vector3 mPosDelta = Vector3.zero;
    public float currentMousePosX;
    public float prevMousePosX;
    public bool dontRotate;
    public float rotateSpeed;
    int rotateVal;
    public int firstTouch;
    public LeafsHandler[] mleafHandler;
    public RingController[] mRings;
    public int mLeafNo;
    public int rotateTouch;
    public bool DiamondAvailable;
    public float speed;
    public float clickPoint;
    void Awake()
    {
        mleafHandler = GetComponentsInChildren<LeafsHandler>();
        // Runs in Awake so the index is set before each LeafsHandler's Start instantiates
        // Leafs[setLeave]; the index runs from 0 to 5, so Leafs needs six entries.
        mLeafNo = Random.Range(0, 6);
        foreach (LeafsHandler l in mleafHandler)
        {
            l.setLeave = mLeafNo;
        }
    }
    void Start()
    {
        mRings = GetComponentsInChildren<RingController>();
    }
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (firstTouch == 0)
            {
                foreach (RingController r in mRings)
                {
                    if (r.firstring == 1)
                    {
                        GameManager.instance.tapToPlay.SetActive(false);
                        // Turning off the renderer makes the starting ring passable, because
                        // PlayerController only crashes on rings that are shown.
                        r.transform.GetComponent<MeshRenderer>().enabled = false;
                    }
                }
                firstTouch = 1;
            }
        }
    }
}
