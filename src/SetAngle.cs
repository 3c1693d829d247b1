using UnityEngine;
using UnityEngine.SceneManagement;

public class SetAngle : MonoBehaviour
{
    public int minGap, maxGap;
    public int gapInPlatForm;
    public int totalGap;
    public int firstGap;
    public int secoundGap;
    // Start is called before the first frame update
    public void Start()
    {
    }

    /// <summary>
    /// Reactivates every direct child and logs how many there are.
    /// </summary>
    private void ResetPlatForm()
    {
        print("transform.childCount"+transform.childCount);
        for (int i = 0; i < transform.childCount ; i++)
        {
            transform.GetChild(i).gameObject.SetActive(true);
        }

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Restart()
    {
        // The scene named "Test" must be in the build for this to load.
        SceneManager.LoadScene("Test");
    }
}
