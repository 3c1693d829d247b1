/*
 * Decides whether a ring segment is solid or a gap. Start and SetColour first show the ring, then
 * count it on the WheelHandler two levels up and may hide it. A hidden ring turns off its own
 * renderer and its first child's and sets notFountGap on the wheel. PlayerController crashes only
 * on rings whose renderer is shown, so hiding a ring is what makes a gap.
 */
using UnityEngine;

public class RingController : MonoBehaviour
{
    public Material normalColor, dangerColor;
    public int firstring = 0;
    /// <summary>
    /// LeafsHandler sets firstring right after Instantiate, before Start runs; a value of 1 keeps
    /// this ring solid here.
    /// </summary>
    void Start()
    {
        Reset();

        int rand = Random.Range(0, 5);
        int gap = Random.Range(0, 5);
        transform.parent.parent.GetComponent<WheelHandler>().checkGap = transform.parent.parent.GetComponent<WheelHandler>().checkGap + 1;
        // If this is the wheel's twelfth counted ring and none has been hidden yet, gap is forced
        // to 1 so that this ring opens (in Start, unless firstring is 1).
        if (transform.parent.parent.GetComponent<WheelHandler>().checkGap == 12 && transform.parent.parent.GetComponent<WheelHandler>().notFountGap == 0)
        {
            gap = 1;
        }
        if (firstring != 1)
        {
            if (gap == 1 || gap == 3 || gap == 7 || gap == 10)
            {
                transform.parent.parent.GetComponent<WheelHandler>().notFountGap = 1;
                transform.GetComponent<MeshRenderer>().enabled = false;
                transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false;
                transform.tag = "Save";
            }
        }


        if (firstring != 1)
        {
            if (rand == 1)
            {
                if (transform.GetComponent<MeshRenderer>().enabled == true)
                {
                    transform.parent.parent.GetComponent<WheelHandler>().notFountGap = 1;
                    transform.GetComponent<MeshRenderer>().enabled = false;
                    transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false;
                    transform.tag = "Save";
                }
            }
        }
    }
    public void SetColour()
    {
        Reset();
        int rand = Random.Range(0, 5);
        // Here gap runs from 0 to 11, so the four listed values open the ring with a chance of 4
        // in 12 before the rand roll.
        int gap = Random.Range(0, 12);
        transform.parent.parent.GetComponent<WheelHandler>().checkGap = transform.parent.parent.GetComponent<WheelHandler>().checkGap + 1;
        if (transform.parent.parent.GetComponent<WheelHandler>().checkGap == 12 && transform.parent.parent.GetComponent<WheelHandler>().notFountGap == 0)
        {
            gap = 1;
        }
        if (gap == 1 || gap == 3 || gap == 7 || gap == 10)
        {
            transform.parent.parent.GetComponent<WheelHandler>().notFountGap = 1;
            transform.GetComponent<MeshRenderer>().enabled = false;
            transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false;
            transform.tag = "Save";
        }

        // A second, independent 1-in-5 chance opens a ring that is still solid after the gap roll.
        if (rand == 1)
        {
            if (transform.GetComponent<MeshRenderer>().enabled == true)
            {
                transform.parent.parent.GetComponent<WheelHandler>().notFountGap = 1;
                transform.GetComponent<MeshRenderer>().enabled = false;
                transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false;
                transform.tag = "Save";
            }
        }

    }
    /// <summary>
    /// Restores the solid state: normal material, both renderers on and tag Save; a reused ring
    /// starts from this before it is rolled again.
    /// </summary>
    void Reset()
    {
        transform.tag = "Save";
        transform.GetComponent<MeshRenderer>().material = normalColor;
        transform.GetComponent<MeshRenderer>().enabled = true;
        transform.GetChild(0).GetComponent<MeshRenderer>().enabled = true;
    }

    // Update is called once per frame
    void Update()
    {


    }
}
