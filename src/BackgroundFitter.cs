/*
 * Scales this sprite at Start to fit the camera view, times Screen.height/600 on both axes.
 */
using UnityEngine;

public class BackgroundFitter : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Twice the top-right corner's world x or y, over sprite bounds, fits a view centered at
        // zero.
        gameObject.transform.localScale = new Vector3((Screen.height/600f) * (Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, Camera.main.transform.position.z)).x) * 2 / gameObject.GetComponent<SpriteRenderer>().bounds.size.x,
                                                     (Screen.height/600f) * (Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, Camera.main.transform.position.z)).y) * 2 / gameObject.GetComponent<SpriteRenderer>().bounds.size.y, 1);

    }
}
