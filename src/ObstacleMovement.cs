using UnityEngine;

public class ObstacleMovement : MonoBehaviour
{
    private float obstacleSpeed = -3;
    private Rigidbody rb;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        // Velocity is overwritten every frame, so gravity and collisions don't build up speed.
        // Balls fall at a steady 3 units per second.
        rb.velocity = new Vector3(0, obstacleSpeed, 0);
    }
}
