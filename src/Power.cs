/*
 * Gives the object a random whole-degree yaw from 0 to 359 each time it is enabled or disabled.
 */
using UnityEngine;

public class Power : MonoBehaviour
{
    public void OnDisable()
    {
        float rand = Random.Range(0, 360);
        transform.eulerAngles = new Vector3(0, rand, 0);
    }
    public void OnEnable()
    {
        float rand = Random.Range(0, 360);
        transform.eulerAngles = new Vector3(0, rand, 0);
    }
}
