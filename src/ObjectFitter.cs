using UnityEngine;

public class ObjectFitter : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        // Brick or wallHittingAnimation Resize...
        transform.localScale = new Vector3(Screen.width / 800f, Screen.height / 600f, 1);
        
        // The paddle gets its own wide, flat scale, replacing the general one.
        if (gameObject.name.Equals("Paddle")) 
        {
            // At 800x600 this gives 15 by 0.5; both axes scale with the screen.
            transform.localScale = new Vector3(15f * Screen.width/800 , 0.5f * Screen.height/600, 1);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
