/*
 * Frames the view at Start by moving and stretching the four child walls, at 100 pixels per world
 * unit like the camera's Screen.height/200 orthographic size.
 */
using UnityEngine;

public class WallLocationController : MonoBehaviour
{
    private void Start()
    {
        // Walls Location and scale updating...
        transform.Find("RightWall").transform.position = new Vector3(Screen.width / 200f + 0.5f, 0, 0);
        // At 800 pixels wide this is x = -4.5, half a unit past the edge at -4.
        transform.Find("LeftWall").transform.position = new Vector3((-1) * (Screen.width / 200f + 0.5f), 0, 0);
        transform.Find("RightWall").transform.localScale = new Vector3(1, Screen.height / 100f, 1);
        transform.Find("LeftWall").transform.localScale = new Vector3(1, Screen.height / 100f, 1);
        transform.Find("TopWall").transform.position = new Vector3(0, Screen.height / 200f + 0.5f, 0);
        transform.Find("BottomWall").transform.position = new Vector3(0, (-1) * (Screen.height / 200f + 0.5f), 0);
        transform.Find("TopWall").transform.localScale = new Vector3((Screen.width / 100f) + 2, 1, 1);
        transform.Find("BottomWall").transform.localScale = new Vector3((Screen.width / 100f) + 2, 1, 1);

    }
}
