/*
 * Logs the attached Rigidbody's linear and angular speed on each physics step, using the Rigidbody
 * looked up once in Start.
 */
using UnityEngine;

public class Calculate_Object_Speed : MonoBehaviour
{
    private Rigidbody rb;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    void FixedUpdate()
    {
        // Magnitude drops direction, so only speed is logged.
        float velocity = rb.velocity.magnitude;
        float angularSpeed = rb.angularVelocity.magnitude;

        Debug.Log("Object velocity = " + velocity + "  /  Angular velocity = " + angularSpeed);
    }
}
