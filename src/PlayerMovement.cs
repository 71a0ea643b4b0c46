/*
 * Moves and turns the player from the Vertical and Horizontal axes while the player is alive and
 * the game is not won, moving the transform in local space.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public float ForwardSpeed=4;
    public float BackwardSpeed=1;
    public float TurningSpeed=30;
    public float ShiftSpeed = 8;

    Rigidbody m_Rigidbody;
    // Start is called before the first frame update
    void Start()
    {
        m_Rigidbody = GetComponent<Rigidbody>();


    }

    private void Awake()
    {
        
    }


    void Update()
    {
        if(KJ_Character_Animator.IsDead==false&&
            Director_FlyingSword.IsWin==false
            ) { 
        

        float Vertical;

        Vertical = Input.GetAxis("Vertical");

        // Forward speed scales with the axis value: full forward moves 4 units per second by
        // default, or 8 with LeftShift or P held.
        if (Vertical > 0)
        {
            if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.P))
            {
                    transform.Translate(Vector3.forward * Vertical  * ShiftSpeed * Time.deltaTime);
            }
            else
            {
                transform.Translate(Vector3.forward * Vertical * ForwardSpeed * Time.deltaTime);
            }
        }
        if (Vertical < 0)
        {
            // Vertical is negative here, so this moves backward, at most 1 unit per second by
            // default.
            transform.Translate(Vector3.forward * Vertical * BackwardSpeed * Time.deltaTime);
        }





        float Horizontal;

        Horizontal = Input.GetAxis("Horizontal");

        // Turns about the local up axis, at up to 30 degrees per second at full input.
        transform.Rotate(Vector3.up * Horizontal * TurningSpeed * Time.deltaTime);
        
        }
    }
}
