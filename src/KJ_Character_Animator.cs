/*
 * Plays the player's animations from keyboard input and handles damage. Update picks the run,
 * strafe-run or walk-back clip and fires the magic bullet. OnTriggerEnter applies enemy hits and
 * sets the static IsDead flag that the director, enemies and movement script read. It also plays
 * the win clip once the director reports a win.
 */
using UnityEngine;
using UnityEngine.UI;


public class KJ_Character_Animator : MonoBehaviour
{
    /// <summary>
    /// Static so other scripts can check for death without a reference; it is reset in Awake so a
    /// reloaded scene starts alive.
    /// </summary>
    public static bool IsDead;

    public Animator CharacterAnimator;


    

    public GameObject MagicBullet;
    public GameObject MagicBulletSpwanPoint;

    public AudioSource[] OuchSound;

    public AudioSource MagicAttackSound;

    public float Player_Health = 10f;
    public Scrollbar ScrollBar_Health;

    float Full_Health;



    // Start is called before the first frame update
    void Start()
    {
        ScrollBar_Health.size = 1;

        Full_Health = Player_Health;
    }

    private void Awake()
    {
        IsDead = false;
    }

  


    // Update is called once per frame
    void Update()
    {

        if (IsDead == false&&
            Director_FlyingSword.IsWin==false
            )
        {

            float Vertical;
            float Horizontal;
            Vertical = Input.GetAxis("Vertical");
            Horizontal = Input.GetAxis("Horizontal");



            // New clips start only when the base layer is not in Punch or a BeHit state. Attacks
            // and hit reactions therefore play to the end, and the attack key is ignored while
            // they run.
            if (CharacterAnimator.GetCurrentAnimatorStateInfo(0).IsName("Punch") == false
                && CharacterAnimator.GetCurrentAnimatorStateInfo(0).IsName("BeHit01") == false
                && CharacterAnimator.GetCurrentAnimatorStateInfo(0).IsName("BeHit02") == false
                && CharacterAnimator.GetCurrentAnimatorStateInfo(0).IsName("BeHit03") == false
                )
            {

                // With Vertical at 0 no clip is started here, so the animator keeps its current
                // state.
                if (Vertical > 0)
                {
                    if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.P))
                    {
                        // PlayerMovement checks the same LeftShift or P keys to switch to
                        // ShiftSpeed, so the run animates at double speed while the body moves
                        // faster.
                        CharacterAnimator.speed = 2;
                    }
                    else
                    {
                        CharacterAnimator.speed = 1;
                    }

                    // Any sideways input picks the left or right run clip; only an exact 0 plays
                    // the straight run.
                    if(Horizontal==0)
                    {
                        CharacterAnimator.Play("Forward_Run");
                    }
                    else if(Horizontal>0)
                    {
                        CharacterAnimator.Play("RUN00_R");
                    }
                    else if (Horizontal < 0)
                    {
                        CharacterAnimator.Play("RUN00_L");
                    }
                }

                if (Vertical < 0)
                {
                    CharacterAnimator.Play("Walk_Back");
                }




                // Magic attack

                if (Input.GetKeyDown(KeyCode.U))
                {
                    CharacterAnimator.Play("Punch");


                    Instantiate(MagicBullet, MagicBulletSpwanPoint.transform.position, MagicBulletSpwanPoint.transform.rotation);
                    MagicAttackSound.Play();
                }

            }

        }
    }



    private void OnTriggerEnter(Collider other)
    {
        if(IsDead == false&&
            Director_FlyingSword.IsWin==false)
        {
            if (other.tag == "EnemyAttackObject")
            {

                Debug.Log("I am Hit !!!");

                int IntRandom;
                // The integer Range excludes its upper bound, so any OuchSound entry can play.
                // Range(0, 3) below likewise gives 0, 1 or 2, one value per hit clip.
                IntRandom = Random.Range(0, OuchSound.Length);
                OuchSound[IntRandom].Play();

                // Health never goes below 0: 10 health takes 10 damaging hits and dies on the 11th.
                if (Player_Health >0)
                {
                    Player_Health =Player_Health-1;
                    ScrollBar_Health.size = Player_Health / Full_Health;

                    int NewRandom;
                    NewRandom = Random.Range(0, 3);

                    if (NewRandom == 0)
                    {
                        CharacterAnimator.Play("BeHit01");
                    }

                    if (NewRandom == 1)
                    {
                        CharacterAnimator.Play("BeHit02");

                    }

                    if (NewRandom == 2)
                    {
                        CharacterAnimator.Play("BeHit03");

                    }







                }

                else
                {
                    IsDead = true;
                    CharacterAnimator.Play("Dead");

                }
            }
        }


        // This sits outside the hit check, so once the game is won any trigger contact plays the
        // win clip.
        if (Director_FlyingSword.IsWin == true)
        {
            CharacterAnimator.Play("WIN00");
        }




    }


}
