using UnityEngine;

public class ScoreController : MonoBehaviour
{
    int score;
    // Start is called before the first frame update
    void Start()
    {
        // The score object survives scene loads, which is how the score carries from level to
        // level.
        DontDestroyOnLoad(gameObject);
        score = 0;
    }
    public int GetScore()
    {
        return score;
    }
    public void UpdateScore(int newScore)
    {
        score = newScore;
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
