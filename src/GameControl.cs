using UnityEngine;
using UnityEngine.SceneManagement;

public class GameControl : MonoBehaviour
{
    public Brick brickScript;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // We go to the next slide when all sprites has destroyed...
        if (brickScript.GetTotalBrickAmount() == 0)
        {
            // Also fires if no brick has called Start yet, and it needs a next scene in the build
            // order after the last level.
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }
}
