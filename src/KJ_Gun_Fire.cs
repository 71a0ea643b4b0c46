using UnityEngine;


public class KJ_Gun_Fire : MonoBehaviour
{

    public GameObject Bullet_1;
    public GameObject Bullet_2;


    public GameObject BulletSpwanPoint;

    public AudioSource FireSound;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        // ButtonDown flags are true only on the frame the button went down, so each press fires
        // one bullet.
        if (KJ_Stick_Raw_Data.Is_KJ_button_1_buttonDown == true)
        {
            // Bullets handle their own behaviour.
            Instantiate(Bullet_1, BulletSpwanPoint.transform.position, BulletSpwanPoint.transform.rotation);

            FireSound.Play();
        }

        if (KJ_Stick_Raw_Data.Is_KJ_button_2_buttonDown == true)
        {
            Instantiate(Bullet_2, BulletSpwanPoint.transform.position, BulletSpwanPoint.transform.rotation);

            FireSound.Play();
        }





    }
}
