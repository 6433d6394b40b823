using UnityEngine;

public class CameraAnimation : MonoBehaviour
{
    Vector3 camFirstPos;
    public GameObject background;// controlling script and background-> has same code with camera background (just background wrap).
    Vector3 backgroundFirstPos;

    private void Start()
    {
        // One world unit is 100 pixels: at 600 pixels high the orthographic size is 3, half the
        // visible height.
        GetComponent<Camera>().orthographicSize = Screen.height / 200f; // Адаптация камеры по высоте экрана

        

        camFirstPos = transform.position;
        backgroundFirstPos = background.transform.position;
        // Camera and background start 6 units higher and slide down to where they were placed, as
        // an intro.
        transform.position =  new Vector3(camFirstPos.x, camFirstPos.y+6, camFirstPos.z);
        background.transform.position = new Vector3(backgroundFirstPos.x, backgroundFirstPos.y + 6, backgroundFirstPos.z);
    }
    // Update is called once per frame
    void Update()
    {
        // Lerp with 2*deltaTime covers about 2 percent of the gap per frame at 60 fps, so the
        // slide slows as it arrives.
        transform.position = Vector3.Lerp(transform.position, camFirstPos, 2 * Time.deltaTime);
        background.transform.position = Vector3.Lerp(background.transform.position, backgroundFirstPos, 2 * Time.deltaTime);
    }
}
