/*
 * Recycles a platform when it enters this trigger: the gap counters of its wheels are zeroed,
 * GameManager resets it, and its diamonds get new angles if it carries any.
 */
using UnityEngine;

public class PullPlatforms : MonoBehaviour
{
    public WheelHandler[] leafs;
    public SetPositionCoins[] diamons;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Platform")
        {
            leafs = other.GetComponentsInChildren<WheelHandler>();
            foreach (WheelHandler l in leafs)
            {
                // RingController opens a forced gap on a wheel's twelfth ring only while checkGap
                // counts from zero and notFountGap is 0.
                l.checkGap = 0;
                l.notFountGap = 0;
            }
            GameManager.instance.ResetPlatform(other);
            if (other.GetComponent<RotateSet>().DiamondAvailable == true)
            {
                diamons = other.GetComponentsInChildren<SetPositionCoins>();
                foreach (SetPositionCoins d in diamons)
                {
                    d.ResetPosition();
                }
            }
        }

    }
}
