/*
 * Gives the diamonds a random yaw of 0 to 359 degrees at start, and again whenever PullPlatforms
 * recycles the platform.
 */
using UnityEngine;

public class SetPositionCoins : MonoBehaviour
{
    public float randPos;
    void Start()
    {
        randPos = Random.Range(0, 360);
        transform.eulerAngles = new Vector3(0, randPos, 0);
        
    }
    public void ResetPosition()
    {
        float rand = Random.Range(0, 360);
        transform.eulerAngles = new Vector3(0, rand, 0);
    }
}
