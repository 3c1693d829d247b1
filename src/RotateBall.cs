using UnityEngine;

public class RotateBall : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void Update()
    {
        // Spin per frame is half the fall speed in degrees, for example 25 at the cap of 50.
        transform.Rotate(Vector3.right * (-PlayerController.agent.JumpVal / 2));
        print("Ball Rotating");
    }
}
