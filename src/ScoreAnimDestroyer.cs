using UnityEngine;

public class ScoreAnimDestroyer : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Destroys the parent, so the whole score popup goes, not just this child.
    /// </summary>
    public void DestroyScoreAnim()
    {
        Destroy(transform.parent.gameObject);
    }
}
