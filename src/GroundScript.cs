/*
 * Removes obstacles that reach the ground: any colliding object tagged Obstacle is destroyed on
 * contact.
 */
using UnityEngine;

public class GroundScript : MonoBehaviour
{
    public Obstacles allobs;



    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Obstacle"))
        {
            Destroy(collision.gameObject);     
        }
    }
}
