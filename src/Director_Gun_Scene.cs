/*
 * Shows three joystick axes as roll, pitch and yaw in whole degrees, scaling each axis to ±180 and
 * reflecting the other two angles when one tips past 90.
 */
using UnityEngine;
using UnityEngine.UI;

public class Director_Gun_Scene : MonoBehaviour
{

    public Text Text_Roll_Value;
    public Text Text_Pitch_Value;
    public Text Text_Yaw_Value;
  



    float KJ_Axis_1;
    float KJ_Axis_2;
    float KJ_Axis_3;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        KJ_Axis_1=Input.GetAxis("KJ_Axis_1");
        KJ_Axis_2=Input.GetAxis("KJ_Axis_2");
        KJ_Axis_3=Input.GetAxis("KJ_Axis_3");



        float Roll;
        float Pitch;
        float Yaw;

        // An axis value of 0.5 gives 90 degrees, and pitch takes the opposite sign of its raw
        // axis.
        Roll = KJ_Axis_1 * 180;
        Pitch = KJ_Axis_2 * 180 * -1;
        Yaw = KJ_Axis_3 * 180;

        // Past ±90 of roll, pitch and yaw are reflected through 180 and wrapped: roll 120, pitch
        // -30 and yaw 50 give pitch 210, then -150, and yaw 130. The pitch branch runs only when
        // roll is within ±90.
        if (Roll <= -90 || Roll >= 90)
        {
            Pitch = 180 - Pitch;

            if (Pitch > 180)
            {
                Pitch = Pitch - 360;
            }

            Yaw = 180 - Yaw;
            if (Yaw > 180)
            {
                Yaw = Yaw - 360;
            }
        }
        else if (Pitch <= -90 || Pitch >= 90)
        {
            Roll = 180 - Roll;
            if (Roll > 180)
            {
                Roll = Roll - 360;
            }

            Yaw = 180 - Yaw;
            if (Yaw > 180)
            {
                Yaw = Yaw - 360;
            }
        }


        int IntRoll;
        int IntPitch;
        int IntYaw;

        // The casts truncate toward zero, so -150.7 displays as -150.
        IntRoll = (int)Roll;
        IntPitch = (int)Pitch;
        IntYaw = (int)Yaw;

        Text_Roll_Value.text  = IntRoll.ToString();
        Text_Pitch_Value.text = IntPitch.ToString();
        Text_Yaw_Value.text   = IntYaw.ToString();
     }



}
