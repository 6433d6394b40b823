using UnityEngine;

public class Brick : MonoBehaviour
{
    public Sprite[] brickSprites;
    public AudioSource[] audioSources;
    public GameObject hittingBrickAnimation;
    public GameObject burstAnimation;

    /// <summary>
    /// Counts hits on this brick and indexes brickSprites and audioSources, so audioSources needs
    /// at least one more entry than brickSprites.
    /// </summary>
    int collisionAmount;
    int brickHealth;
    /// <summary>
    /// Static and shared by every brick; GameControl loads the next scene when it reaches zero.
    /// </summary>
    public static int totalBrickAmount;


    // Start is called before the first frame update
    void Start()
    {
        // A brick with N sprites takes N hits to change look and breaks on hit N+1.
        brickHealth = brickSprites.Length;
        totalBrickAmount += 1;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.name.Equals("Ball"))
        {
            // UPDATING SCORE VIA ScoreController Script...
            GameObject.Find("GameMusic & Score").GetComponent<ScoreController>().UpdateScore(GameObject.Find("GameMusic & Score").GetComponent<ScoreController>().GetScore() + 1); // +1 score for every collision
            // We can increment collision amount
            collisionAmount += 1;
            // Health counts down from brickSprites.Length, so the sprite index collisionAmount-1
            // stays inside the array.
            if (brickHealth >= 1)
            {
                // This is for changing color...
                gameObject.GetComponent<SpriteRenderer>().sprite = brickSprites[collisionAmount - 1];

                // This is for ball hitting animation
                GameObject ballHittingBrickAnimation = Instantiate(hittingBrickAnimation, collision.contacts[0].point, Quaternion.identity);
                // Tints the particles with the brick's color so the hit effect matches it.
                ballHittingBrickAnimation.GetComponent<ParticleSystemRenderer>().material.color = gameObject.GetComponent<SpriteRenderer>().color;
                Destroy(ballHittingBrickAnimation, 1f);
                // Reading material made the renderer a copy of its own, so it goes with the animation.
                Destroy(ballHittingBrickAnimation.GetComponent<ParticleSystemRenderer>().material, 1f);

                audioSources[collisionAmount - 1].Play();
            }
            // Triggering destroying process.
            if (brickHealth == 0)
            {
                audioSources[collisionAmount - 1].Play();
                GameObject burstAnimationVar = Instantiate(burstAnimation, gameObject.transform.position, Quaternion.identity);
                Destroy(burstAnimationVar, 0.667f);

                // Making our cubes invisible after one hit.
                gameObject.GetComponent<Renderer>().enabled = false; // Making renderer disabled and making deleting animation works too... :))
                // The collider is turned off right away, since the object stays alive for 1.5
                // seconds so the burst can be seen and would otherwise still be hit.
                gameObject.GetComponent<Collider2D>().enabled = false; // Deactivating Collider immediately!! :)) If we destroy object the then do not work!! :)))

                // To make game over after destructing all the bricks...
                totalBrickAmount -= 1;
                // calling destroying function after a short time so that we can see some animation while destroying.
                Destroy(gameObject, 1.5f);
            }        
            // After the breaking hit health goes negative; the disabled collider keeps any further
            // hit from reaching this method.
            brickHealth -= 1;
        }


    }
    public int GetTotalBrickAmount()
    {
        return totalBrickAmount;
    }
    public void ResetTotalBrickAmount()
    {
        totalBrickAmount = 0;
    }

}
