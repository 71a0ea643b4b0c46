/*
 * Turns raw joystick axes and buttons into static orientation, acceleration, hat and button values
 * that other scripts read. Update packs four axes into a quaternion and sets it as this object's
 * local rotation. It then reads the Euler angles back as signed degrees. Axis and button numbers
 * differ for handheld devices, which Start detects once.
 */
using UnityEngine;

public class KJ_Stick_Raw_Data : MonoBehaviour {


    /// <summary>
    /// When on, each frame logs the angles as whole degrees and the accelerations to one decimal
    /// place.
    /// </summary>
    public bool Debug_Log_Enabled = true;

    public static float KJ_Roll;
    public static float KJ_Pitch;
    public static float KJ_Yaw;

    public static float KJ_Acc_X;
    public static float KJ_Acc_Y;
    public static float KJ_Acc_Z;

    public static float Hat_X;
    public static float Hat_Y;

    // Button 1

    public static bool Is_KJ_button_1_Pressed;
    public static bool Is_KJ_button_1_buttonDown;
    public static bool Is_KJ_button_1_buttonUp;

    // Button 2

    public static bool Is_KJ_button_2_Pressed;
    public static bool Is_KJ_button_2_buttonDown;
    public static bool Is_KJ_button_2_buttonUp;







    bool Is_Android;


    // Use this for initialization
    void Start()
    {




        // Only the Handheld device type selects the handheld mapping; every other type uses the
        // desktop axes and buttons.
        if (SystemInfo.deviceType == DeviceType.Handheld)
        {
            Is_Android = true;
        }
        else
        {
            Is_Android = false;
        }
    }

    // Update is called once per frame
    void Update()
    {


        // Axis 1
        float KJ_Axis_1;
        KJ_Axis_1 = Input.GetAxis("KJ_Axis_1");

        // Axis 2
        float KJ_Axis_2;
        KJ_Axis_2 = Input.GetAxis("KJ_Axis_2");

        // Axis 3
        float KJ_Axis_3;
        KJ_Axis_3 = Input.GetAxis("KJ_Axis_3");

        // Axis 4
        float KJ_Axis_4;
        KJ_Axis_4 = Input.GetAxis("KJ_Axis_4");

        // Axis 5
        float KJ_Axis_5;
        KJ_Axis_5 = Input.GetAxis("KJ_Axis_5");

        // Axis 6
        float KJ_Axis_6;
        KJ_Axis_6 = Input.GetAxis("KJ_Axis_6");

        // Axis 8
        float KJ_Axis_8;
        KJ_Axis_8 = Input.GetAxis("KJ_Axis_8");




        // Axis 9
        float KJ_Axis_9;
        KJ_Axis_9 = Input.GetAxis("KJ_Axis_9");

        // Axis 10
        float KJ_Axis_10;
        KJ_Axis_10 = Input.GetAxis("KJ_Axis_10");

        // Axis 14
        float KJ_Axis_14;
        KJ_Axis_14 = Input.GetAxis("KJ_Axis_14");

        // Axis 15
        float KJ_Axis_15;
        KJ_Axis_15 = Input.GetAxis("KJ_Axis_15");

        // These are negated before any use, so the flipped values reach the quaternion and, on
        // handheld, Hat_Y.
        KJ_Axis_2 = KJ_Axis_2 * -1;
        KJ_Axis_6 = KJ_Axis_6 * -1;
        KJ_Axis_15 = KJ_Axis_15 * -1;








        Quaternion NewRotation;

        // Axis values go in as x, y, z and w. On handheld, y and w come from axes 14 and 15;
        // elsewhere they come from axes 3 and 6.
        if (Is_Android)
        {
            NewRotation = new Quaternion(KJ_Axis_1, KJ_Axis_14, KJ_Axis_2, KJ_Axis_15);
        }

        else
        {
            NewRotation = new Quaternion(KJ_Axis_1, KJ_Axis_3, KJ_Axis_2, KJ_Axis_6);
        }



        // The Euler angles read next come from this rotation, so it must be assigned first.
        this.transform.localRotation = NewRotation;

        Vector3 EulerAngle;
        EulerAngle = this.transform.localEulerAngles;

        // Euler angles come back between 0 and 360. Subtracting from 360 flips roll and pitch, and
        // the checks below wrap anything over 180. A z of 30 gives 330, then -30; a z of 0 gives
        // 360, then 0. A yaw of 270 becomes -90.
        KJ_Roll = 360 - EulerAngle.z;
        KJ_Pitch = 360 - EulerAngle.x;
        KJ_Yaw = EulerAngle.y;

        if (KJ_Roll > 180)
        {
            KJ_Roll = KJ_Roll - 360;
        }
        if (KJ_Pitch > 180)
        {
            KJ_Pitch = KJ_Pitch - 360;
        }
        if (KJ_Yaw > 180)
        {
            KJ_Yaw = KJ_Yaw - 360;
        }



        if (Is_Android)
        {
            // Each axis is scaled by 4 × 9.8, so 0.5 gives 19.6 on desktop; on handheld, Y has an
            // extra factor of 2 and Z uses 8 × 2.
            KJ_Acc_X = KJ_Axis_3 * 4 * 9.8f;
            KJ_Acc_Y = KJ_Axis_4 * 4 * 9.8f * 2;

            KJ_Acc_Z = KJ_Axis_9 * 8 * 9.8f * 2;
        }
        else
        {
            KJ_Acc_X = KJ_Axis_4 * 4 * 9.8f;
            KJ_Acc_Y = KJ_Axis_5 * 4 * 9.8f;
            KJ_Acc_Z = KJ_Axis_8 * 4 * 9.8f;
        }



        if (Is_Android)
        {
            // On the frame of a change only, the down and up flags are true. Button 1 and button 2
            // read Button_2 and Button_3 on handheld, and Button_3 and Button_4 elsewhere.
            Is_KJ_button_1_Pressed =Input.GetButton("Button_2");
            Is_KJ_button_1_buttonDown=Input.GetButtonDown("Button_2");
            Is_KJ_button_1_buttonUp=Input.GetButtonUp("Button_2");


            Is_KJ_button_2_Pressed =Input.GetButton("Button_3");
            Is_KJ_button_2_buttonDown=Input.GetButtonDown("Button_3");
            Is_KJ_button_2_buttonUp=Input.GetButtonUp("Button_3");
        }
        else
        {
            Is_KJ_button_1_Pressed =Input.GetButton("Button_3");
            Is_KJ_button_1_buttonDown=Input.GetButtonDown("Button_3");
            Is_KJ_button_1_buttonUp=Input.GetButtonUp("Button_3");


            Is_KJ_button_2_Pressed =Input.GetButton("Button_4");
            Is_KJ_button_2_buttonDown=Input.GetButtonDown("Button_4");
            Is_KJ_button_2_buttonUp=Input.GetButtonUp("Button_4");
        }



        if (Is_Android)
        {
            Hat_X = KJ_Axis_5;
            Hat_Y = KJ_Axis_6;
        }
        else
        {
            Hat_X = KJ_Axis_9;
            Hat_Y = KJ_Axis_10;
        }

        if (Debug_Log_Enabled == true)
        {
            Debug.Log(
                "Axis Roll,Pitch, Yaw: \t" +
                ((int)KJ_Roll).ToString() + " ,\t " +
                ((int)KJ_Pitch).ToString() + " , \t" +
                ((int)KJ_Yaw).ToString() + " \t " +


                "ACC x,y,z: \t" +
                   KJ_Acc_X.ToString("0.#") + " ,\t " +
                   KJ_Acc_Y.ToString("0.#") + " , \t" +
                   KJ_Acc_Z.ToString("0.#")
                );



        }

    }
}
