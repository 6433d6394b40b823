using UnityEngine;
using UnityEngine.UI;

public class ScoreTextController : MonoBehaviour
{
    public Text scoreText;
    // Start is called before the first frame update
    void Start()
    {
        // The text is set only once, on Start, so it is meant for a screen where the score no
        // longer changes.
        scoreText.text = "Total Score: " + GameObject.Find("GameMusic & Score").GetComponent<ScoreController>().GetScore().ToString();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
