/*
 * Cuts random gaps into the helix at start by disabling the MeshRenderer of a run of Helix
 * elements. The run begins at a random index and is between minGap and maxGap-1 long. With
 * twoGapIn set, a second run is hidden, starting from index 20 upward.
 */
using UnityEngine;
public class HelixContoller : MonoBehaviour {
    public GameObject[] Helix;
    public int ColorRepeat;
    public int startNail;
    public int endNail;    
    public int minGap;
    public int maxGap;
    int startPointGap;
    int EndPointGap;
    public bool twoGapIn;
	// Use this for initialization
	public void Start () {
        // With minGap 3 and maxGap 6, the start is 0 to 20 and the end is start+3 to start+5,
        // exclusive, so 3 to 5 segments are hidden. Helix must cover the highest index reached,
        // which is 24 in this case.
        startPointGap = Random.Range(0, 30 - (maxGap+minGap));
        print("startPointGap" + startPointGap);
        EndPointGap = Random.Range(startPointGap + minGap, startPointGap + maxGap);
        for (int i = startPointGap; i < EndPointGap; i++)
        {
            Helix[i].transform.GetComponent<MeshRenderer>().enabled = false;
        }
        if(twoGapIn == true)
        {
            startPointGap = Random.Range(20, 39 - (maxGap + minGap));
            print("startPointGap" + startPointGap);
            EndPointGap = Random.Range(startPointGap + minGap, startPointGap + maxGap);
            for (int i = startPointGap; i < EndPointGap; i++)
            {
                Helix[i].transform.GetComponent<MeshRenderer>().enabled = false;
            }
        }
    }

    bool DecideGaps()
    {
        int rand = Random.Range(0, 2);
        if (rand == 0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }
	// Update is called once per frame
	void Update () {
		
	}
}
