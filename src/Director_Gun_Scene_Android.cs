/*
 * Same display as the desktop gun scene: each joystick axis is multiplied by 180 to give degrees,
 * with pitch negated. No angle is reflected past 90, so the values go straight to the labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class Director_Gun_Scene_Android : MonoBehaviour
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

        Roll = KJ_Axis_1 * 180;
        Pitch = KJ_Axis_2 * 180 * -1;
        Yaw = KJ_Axis_3 * 180;

       


        int IntRoll;
        int IntPitch;
        int IntYaw;

        // Casting truncates toward zero, so 89.9 shows as 89.
        IntRoll = (int)Roll;
        IntPitch = (int)Pitch;
        IntYaw = (int)Yaw;

        Text_Roll_Value.text  = IntRoll.ToString();
        Text_Pitch_Value.text = IntPitch.ToString();
        Text_Yaw_Value.text   = IntYaw.ToString();
     }



}
