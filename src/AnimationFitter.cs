/*
 * Rescales three assigned effect objects once at Start so their size follows the screen's width
 * over 800 and height over 600.
 */
using UnityEngine;

public class AnimationFitter : MonoBehaviour
{
    public GameObject hittingWallAnimation;
    public GameObject hittingBrickAnimation;
    public GameObject burstAnimation;

    void Start()
    {
        hittingWallAnimation.transform.localScale = new Vector3(Screen.width / 800f, Screen.height / 600f, 1);
        hittingBrickAnimation.transform.localScale = new Vector3(0.7f * Screen.width/800f, Screen.height / 600f, 1);
        // At 1600x1200 this yields (0.6, 0.2, 1).
        burstAnimation.transform.localScale = new Vector3(0.3f *Screen.width / 800f, 0.1f*Screen.height / 600f, 1);

    }
}
