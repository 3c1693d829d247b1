using UnityEngine;
using UnityEngine.SceneManagement;

public class LeafsHandler : MonoBehaviour
{
    public GameObject[] Leafs;
    public int mfirstring;
    public int setLeave;
    // Start is called before the first frame update
    void Start()
    {
        // Spawns the ring picked in RotateSet.Awake under the same parent. firstring is copied
        // only in GamePlay and stays 0 elsewhere.
        GameObject temp = Instantiate(Leafs[setLeave], transform.parent);
        if (SceneManager.GetActiveScene().name == "GamePlay")
        {
            temp.GetComponent<RingController>().firstring = mfirstring;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
