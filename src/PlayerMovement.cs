/*
 * Steers the player left and right, keeps a fixed number of obstacles falling and counts the ones
 * caught. Each frame, Update sets the velocity from the arrow keys, then tops up the children of
 * obstacleParent to maxObstacles by spawning new ones at random lanes. OnCollisionEnter destroys a
 * caught obstacle, plays the collect sound, raises the count and redraws the label.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

using Random = System.Random;

public class PlayerMovement : MonoBehaviour
{
    private Rigidbody rb;
    public Obstacles allobs;
    private int balls;

    [SerializeField]
    private Text text;

    [SerializeField]
    private GameObject obstacle;
    [SerializeField]
    private Transform obstacleParent;

    Random rand = new Random();

    [SerializeField]
    private AudioSource collect;

    /// <summary>
    /// Lane x positions for spawns; rand.Next(0, 5) picks an index from 0 to 4, since its upper
    /// bound is excluded.
    /// </summary>
    float[] xPositions = { -6, -3, 0, 3, 6 };

    private int maxObstacles = 5;



    void Start()
    {
        rb = GetComponent<Rigidbody>();
        balls = 0;

        // Resets the count held on the shared Obstacles asset when this player starts.
        allobs.obstacles = 0;

        text.text = string.Format("Balls : {0}", balls);
    }

    void Update()
    {
        // Keys only set velocity. With no key held, the last velocity is kept until the ±6.5 bounds,
        // just past the outer lanes at ±6, stop the player.
        if(Input.GetKey("left") && (transform.position.x > -6.5))
        {
            rb.velocity = new Vector3(-5, 0, 0); 
        }
        else if(Input.GetKey("right") && (transform.position.x < 6.5))
        {
            rb.velocity = new Vector3(5, 0, 0);
        }
        else if(Math.Abs(transform.position.x) >= 6.5)
        {
            rb.velocity = new Vector3(0, 0, 0);
        }

        if (obstacleParent.childCount < maxObstacles)
        {
            // For example, with 3 children obsleft is 2, so two obstacles spawn this frame, and
            // their lanes may repeat.
            int obsleft = maxObstacles - obstacleParent.childCount;

            for(int i = 0; i < obsleft; i++)
            {
               int lane = rand.Next(0, xPositions.Length);
               Instantiate(obstacle, new Vector3(xPositions[lane], 12, 0), Quaternion.identity, obstacleParent);
            }
        }
    }

    void OnCollisionEnter(Collision collide)
    {
        if (collide.gameObject.CompareTag("Obstacle"))
        {
            balls++;
            collect.Play();
            Destroy(collide.gameObject);

            text.text = string.Format("Balls : {0}", balls);
        }         

    }

}
