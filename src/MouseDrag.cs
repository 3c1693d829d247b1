/*
 * Turns horizontal mouse drags into a negated rotation value, which PlayerController reads through
 * the static instance, and zeroes it when the mouse is released.
 */
using UnityEngine;

public class MouseDrag : MonoBehaviour
{
    public float rotateSpeed;
    public float roty;
    public GameObject player;

    public static MouseDrag instance;
    void Start()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {
    }
    public void OnMouseDrag()
    {
         roty = Input.GetAxis ("Mouse X") * rotateSpeed * Mathf.Deg2Rad;
        roty *= -1;
    }

    public void OnMouseUp()
    {
        roty = 0;
    }

}
