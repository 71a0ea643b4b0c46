using UnityEngine;

public class GetObjectVelocity : MonoBehaviour
{
    public Rigidbody rb;

    // Start is called before the first frame update
    void Start()
    {
        // Replaces any Inspector-assigned body with this object's own Rigidbody.
        rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        float angularSpeed = rb.angularVelocity.magnitude;
        Debug.Log("angularVelocity = " + angularSpeed);
    }
}
