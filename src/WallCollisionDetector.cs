using UnityEngine;

public class WallCollisionDetector : MonoBehaviour
{
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Only the object named exactly "Ball" plays the sound.
        if (collision.gameObject.name.Equals("Ball"))
        {
            // Playing Wall Audio after ball collision...
            GetComponent<AudioSource>().Play();
        }
    }
}
