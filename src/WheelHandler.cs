using UnityEngine;

/// <summary>
/// Gap bookkeeping for one platform. checkGap counts segments set up, and notFountGap becomes 1
/// once any segment opens.
/// </summary>
public class WheelHandler : MonoBehaviour
{
    public int checkGap;
    public int notFountGap;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
