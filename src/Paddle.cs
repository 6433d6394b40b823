using UnityEngine;

public class Paddle : MonoBehaviour
{
    /// <summary>
    /// The first ball contact is silent, since the ball starts resting on the paddle.
    /// </summary>
    bool firstCollision = true;
    // Start is called before the first frame update
    void Start()
    {
        transform.position = new Vector3(transform.position.x, transform.position.y*Screen.height/600, transform.position.z);
    }

    // Update is called once per frame
    void Update()
    {
        // Left-Right movement for paddle.
        Vector3 mouseWorldPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 1));
        // The clamp converts pixels to world units at 100 per unit. It keeps the paddle inside
        // half the screen width, less a margin that grows with the paddle's own width.
        transform.position = new Vector3(Mathf.Clamp(mouseWorldPosition.x, -(Screen.width - GetComponent<Renderer>().bounds.size.x * 90) / 200, (Screen.width - GetComponent<Renderer>().bounds.size.x * 90) / 200), transform.position.y, transform.position.z);
    }

    // Playing paddle audio after ball collision with paddle. 
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.name.Equals("Ball"))
        {
            if (firstCollision == true)
            {
                firstCollision = false;
                return;
            }
            else
            {
                GetComponent<AudioSource>().Play();
            }
        }
    }
}
