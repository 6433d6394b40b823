using UnityEngine;

public class Ball : MonoBehaviour
{
    GameObject paddle;
    public GameObject hittingWallAnimation;
    int[] signArray = { -1, 1};
    bool gameStart = false;

    // Start is called before the first frame update
    void Start()
    {
        // The paddle is found by its exact object name, so renaming it in the scene leaves this
        // null and Update fails.
        paddle = GameObject.Find("Paddle");
        // The height is scaled against a 600 pixel reference; a y of -3 becomes -6 on a 1200 pixel
        // tall screen.
        transform.position = new Vector3(transform.position.x, transform.position.y * Screen.height / 600, transform.position.z);
    }

    // Update is called once per frame
    void Update()
    {
        // for the game to start, ball must follow the paddle, so that is what Update function does until the player(you) clicks the mouse button.
        if (gameStart == false)
        {
            // The x is copied from the paddle before the click check, so the launch happens from
            // above the paddle's current x.
            transform.position = new Vector3(paddle.transform.position.x, transform.position.y, transform.position.z); // we have to make this line first always.
            if (Input.GetMouseButtonDown(0))
            {
                // Horizontal speed is 1 to 2 in a random direction; vertical speed is 10 at 600
                // pixels of height and grows with it.
                GetComponent<Rigidbody2D>().velocity = new Vector2(signArray[Random.Range(0, 2)] * Random.Range(1.0f, 2.0f), 10f*Screen.height/600f); // this line determines when the game starts.
                gameStart = true;
            }          
        }
    }

    // the part where ball hits the walls
    private void OnCollisionEnter2D(Collision2D collision) 
    {
        // ball hits the wall
        if (collision.gameObject.CompareTag("Wall"))
        {
            // The spawned effect is destroyed after 1.25 seconds so the effects don't pile up.
            Destroy(Instantiate(hittingWallAnimation, collision.contacts[0].point, transform.rotation), 1.25f);
        } 
    }
}
