/*
 * Drives one enemy. While the player is alive and the game is not won, each physics step turns it
 * toward the Player-tagged object, walks it within a distance band and plays its attack close up.
 * Hits from PlayerAttackObject triggers knock it back, cost health, and finally destroy it after
 * adding to the kill count.
 */
using UnityEngine;
using UnityEngine.UI;


public class EnemyControl : MonoBehaviour
{
    public GameObject HitVFX;
    public GameObject SmallHitVFX;


    public float ForwardSpeed = 2f;
    public float ChaseInsideDistance=200f;
    public float ChaseStopDistance=1f;
    public float AttackDistance = 1.5f;
    public string AttackAnimationName = "";

    public float HitForceBack=1000f;
    public float HitForceUp = 1000f;

    public float Health = 10f;

    GameObject ChaseTarget;

    public Animator CharacterAnimator;

    Rigidbody rb;

    public Scrollbar ScrollBar_Health;


    float Full_Health;


    // Start is called before the first frame update
    void Start()
    {
        ScrollBar_Health.size = 1;

        Full_Health = Health;

        if (ChaseTarget == null) {

            ChaseTarget = GameObject.FindWithTag("Player");
            rb= GetComponent<Rigidbody>();

        }

    }

    void FixedUpdate()
    {

        
         if ( KJ_Character_Animator.IsDead==false&&
                   Director_FlyingSword.IsWin == false
                   )
        { 
        
            transform.LookAt(ChaseTarget.transform);

            float Distance;

            Distance = Vector3.Distance(transform.position, ChaseTarget.transform.position);

            // It moves only between ChaseStopDistance and ChaseInsideDistance. With the defaults
            // it walks while 1 to 200 units away and halts inside 1. The attack plays from 1.5
            // units in.
            if (Distance < ChaseInsideDistance && Distance > ChaseStopDistance)
            {
                transform.position += transform.forward * ForwardSpeed * Time.deltaTime;
            }

            if (Distance < AttackDistance)
            {
                // Play is called again on every physics step while the player is in range.
                CharacterAnimator.Play(AttackAnimationName);
            }
        
        
        }
       
    }


    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "PlayerAttackObject")
        {
            Debug.Log("Enemy Being Hit !!!");


            // The impulse uses world axes, so knockback always goes up and toward world -Z,
            // whichever way the enemy faces.
            rb.AddForce(0f,HitForceUp, HitForceBack * -1, ForceMode.Impulse);

            Debug.Log("Enemy force bakk !!!");

            Vector3 NewPosition;

            // Health is checked before it is lowered, so 10 health absorbs ten hits down to 0 and
            // the eleventh destroys the enemy; after three hits the bar shows 0.7.
            if (Health <= 0)
            {
                Director_FlyingSword.EnemyKilled += 1;

                NewPosition = new Vector3(transform.position.x, transform.position.y + 1, transform.position.z);
                Instantiate(HitVFX, NewPosition, transform.rotation);
                Destroy(gameObject);

            }
            else
            {
                Health -= 1;
                ScrollBar_Health.size = Health / Full_Health;

                NewPosition = new Vector3(transform.position.x, transform.position.y + 1, transform.position.z);
                Instantiate(SmallHitVFX, NewPosition, transform.rotation);

            }

        }

    }


}
