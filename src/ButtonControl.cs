/*
 * Clicking resets score and brick count, then loads build index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonControl : MonoBehaviour
{
    public Brick brickScript;

    public void ButtonClicked() // Accessible from onClick section in Unity...
    {
        GameObject.Find("GameMusic & Score").GetComponent<ScoreController>().UpdateScore(0);
        // Count is static, so any assigned Brick resets it.
        brickScript.ResetTotalBrickAmount();
        SceneManager.LoadScene(1);
    }

}
