/*
 * Shows live controller input on screen by copying it into UI Text labels every frame. Update
 * polls Unity's Input manager for axes named KJ_Axis_1 to KJ_Axis_28 and buttons Button_0 to
 * Button_19. It then reads static roll, pitch, yaw, acceleration and hat values from
 * KJ_Stick_Raw_Data and formats them. Start records the joystick count once, and two public
 * parameterless methods set a test label and quit the application. Every Text reference used by
 * Update has to be assigned in the Inspector, because an unassigned one throws a
 * NullReferenceException on the frame it is written.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// As a MonoBehaviour, Unity calls Start once before the first Update, then calls Update once per
/// frame while the component is enabled.
/// </summary>
public class Get_All_Axis : MonoBehaviour
{
    [Header("--調用數值--")]
    public Text Axis_1_value;
    public Text Axis_2_value;
    public Text Axis_3_value;
    public Text Axis_4_value;
    public Text Axis_5_value;
    public Text Axis_6_value;
    public Text Axis_7_value;
    public Text Axis_8_value;
    public Text Axis_9_value;
    public Text Axis_10_value;
    public Text Axis_11_value;
    public Text Axis_12_value;
    public Text Axis_13_value;
    public Text Axis_14_value;
    public Text Axis_15_value;
    public Text Axis_16_value;
    public Text Axis_17_value;
    public Text Axis_18_value;
    public Text Axis_19_value;
    public Text Axis_20_value;
    public Text Axis_21_value;
    public Text Axis_22_value;
    public Text Axis_23_value;
    public Text Axis_24_value;
    public Text Axis_25_value;
    public Text Axis_26_value;
    public Text Axis_27_value;
    public Text Axis_28_value;
    [Header("--按鈕--")]
    public Text Text_Btn_0_Value;
    public Text Text_Btn_1_Value;
    public Text Text_Btn_2_Value;
    public Text Text_Btn_3_Value;
    public Text Text_Btn_4_Value;
    public Text Text_Btn_5_Value;
    public Text Text_Btn_6_Value;
    public Text Text_Btn_7_Value;
    public Text Text_Btn_8_Value;
    public Text Text_Btn_9_Value;
    public Text Text_Btn_10_Value;
    public Text Text_Btn_11_Value;
    public Text Text_Btn_12_Value;
    public Text Text_Btn_13_Value;
    public Text Text_Btn_14_Value;
    public Text Text_Btn_15_Value;
    public Text Text_Btn_16_Value;
    public Text Text_Btn_17_Value;
    public Text Text_Btn_18_Value;
    public Text Text_Btn_19_Value;
    /// <summary>
    /// These flags hold the state polled in the current Update and are only read right after being
    /// set, so they carry nothing between frames.
    /// </summary>
    bool KJ_button_0;
    bool KJ_button_1;
    bool KJ_button_2;
    bool KJ_button_3;
    bool KJ_button_4;
    bool KJ_button_5;
    bool KJ_button_6;
    bool KJ_button_7;
    bool KJ_button_8;
    bool KJ_button_9;
    bool KJ_button_10;
    bool KJ_button_11;
    bool KJ_button_12;
    bool KJ_button_13;
    bool KJ_button_14;
    bool KJ_button_15;
    bool KJ_button_16;
    bool KJ_button_17;
    bool KJ_button_18;
    bool KJ_button_19;
    [Header("--虛擬軸(位置感測)--")]
    public Text Text_Roll_Value;
    public Text Text_Pitch_Value;
    public Text Text_Yaw_Value;
    public Text Text_AccX_Value;
    public Text Text_AccY_Value;
    public Text Text_AccZ_Value;
    [Header("--測試--")]
    public Text Text_Test;
    [Header("--方形方向鍵--")]
    public Text Text_HatX_Value;
    public Text Text_HatY_Value;
    /// <summary>
    /// Counted once in Start, so controllers connected or removed afterwards do not change this
    /// value.
    /// </summary>
    int JoyStick_Count;

    void Start()
    {
        // The length counts the entries returned at startup, which can differ from the number of
        // controllers in use.
        JoyStick_Count = Input.GetJoystickNames().Length;
        
    }
    
    void Update()
    {
        // The default float ToString prints full precision, so a stick at rest can show a small
        // value such as 0.003921569 instead of 0.
        Axis_1_value.text = Input.GetAxis("KJ_Axis_1").ToString();
        Axis_2_value.text = Input.GetAxis("KJ_Axis_2").ToString();
        Axis_3_value.text = Input.GetAxis("KJ_Axis_3").ToString();
        Axis_4_value.text = Input.GetAxis("KJ_Axis_4").ToString();
        Axis_5_value.text = Input.GetAxis("KJ_Axis_5").ToString();
        Axis_6_value.text = Input.GetAxis("KJ_Axis_6").ToString();
        Axis_7_value.text = Input.GetAxis("KJ_Axis_7").ToString();
        Axis_8_value.text = Input.GetAxis("KJ_Axis_8").ToString();
        Axis_9_value.text = Input.GetAxis("KJ_Axis_9").ToString();
        Axis_10_value.text = Input.GetAxis("KJ_Axis_10").ToString();
        Axis_11_value.text = Input.GetAxis("KJ_Axis_11").ToString();
        Axis_12_value.text = Input.GetAxis("KJ_Axis_12").ToString();
        Axis_13_value.text = Input.GetAxis("KJ_Axis_13").ToString();
        Axis_14_value.text = Input.GetAxis("KJ_Axis_14").ToString();
        Axis_15_value.text = Input.GetAxis("KJ_Axis_15").ToString();
        Axis_16_value.text = Input.GetAxis("KJ_Axis_16").ToString();
        Axis_17_value.text = Input.GetAxis("KJ_Axis_17").ToString();
        Axis_18_value.text = Input.GetAxis("KJ_Axis_18").ToString();
        Axis_19_value.text = Input.GetAxis("KJ_Axis_19").ToString();
        Axis_20_value.text = Input.GetAxis("KJ_Axis_20").ToString();
        Axis_21_value.text = Input.GetAxis("KJ_Axis_21").ToString();
        Axis_22_value.text = Input.GetAxis("KJ_Axis_22").ToString();
        Axis_23_value.text = Input.GetAxis("KJ_Axis_23").ToString();
        Axis_24_value.text = Input.GetAxis("KJ_Axis_24").ToString();
        Axis_25_value.text = Input.GetAxis("KJ_Axis_25").ToString();
        Axis_26_value.text = Input.GetAxis("KJ_Axis_26").ToString();
        Axis_27_value.text = Input.GetAxis("KJ_Axis_27").ToString();
        Axis_28_value.text = Input.GetAxis("KJ_Axis_28").ToString();

        // GetButton stays true for every frame the button is held, not only the frame it goes
        // down, so the label stays "True" for the whole press.
        KJ_button_0 = Input.GetButton("Button_0");
        if (KJ_button_0 == true) { Text_Btn_0_Value.text = "True"; } else { Text_Btn_0_Value.text = " - "; }
        KJ_button_1 = Input.GetButton("Button_1");
        if (KJ_button_1 == true) { Text_Btn_1_Value.text = "True"; } else { Text_Btn_1_Value.text = " - "; }
        KJ_button_2 = Input.GetButton("Button_2");
        if (KJ_button_2 == true) { Text_Btn_2_Value.text = "True"; } else { Text_Btn_2_Value.text = " - "; }
        KJ_button_3 = Input.GetButton("Button_3");
        if (KJ_button_3 == true) { Text_Btn_3_Value.text = "True"; } else { Text_Btn_3_Value.text = " - "; }
        KJ_button_4 = Input.GetButton("Button_4");
        if (KJ_button_4 == true) { Text_Btn_4_Value.text = "True"; } else { Text_Btn_4_Value.text = " - "; }
        KJ_button_5 = Input.GetButton("Button_5");
        if (KJ_button_5 == true) { Text_Btn_5_Value.text = "True"; } else { Text_Btn_5_Value.text = " - "; }
        KJ_button_6 = Input.GetButton("Button_6");
        if (KJ_button_6 == true) { Text_Btn_6_Value.text = "True"; } else { Text_Btn_6_Value.text = " - "; }
        KJ_button_7 = Input.GetButton("Button_7");
        if (KJ_button_7 == true) { Text_Btn_7_Value.text = "True"; } else { Text_Btn_7_Value.text = " - "; }
        KJ_button_8 = Input.GetButton("Button_8");
        if (KJ_button_8 == true) { Text_Btn_8_Value.text = "True"; } else { Text_Btn_8_Value.text = " - "; }
        KJ_button_9 = Input.GetButton("Button_9");
        if (KJ_button_9 == true) { Text_Btn_9_Value.text = "True"; } else { Text_Btn_9_Value.text = " - "; }
        KJ_button_10 = Input.GetButton("Button_10");
        if (KJ_button_10 == true) { Text_Btn_10_Value.text = "True"; } else { Text_Btn_10_Value.text = " - "; }
        KJ_button_11 = Input.GetButton("Button_11");
        if (KJ_button_11 == true) { Text_Btn_11_Value.text = "True"; } else { Text_Btn_11_Value.text = " - "; }
        KJ_button_12 = Input.GetButton("Button_12");
        if (KJ_button_12 == true) { Text_Btn_12_Value.text = "True"; } else { Text_Btn_12_Value.text = " - "; }
        KJ_button_13 = Input.GetButton("Button_13");
        if (KJ_button_13 == true) { Text_Btn_13_Value.text = "True"; } else { Text_Btn_13_Value.text = " - "; }
        KJ_button_14 = Input.GetButton("Button_14");
        if (KJ_button_14 == true) { Text_Btn_14_Value.text = "True"; } else { Text_Btn_14_Value.text = " - "; }
        KJ_button_15 = Input.GetButton("Button_15");
        if (KJ_button_15 == true) { Text_Btn_15_Value.text = "True"; } else { Text_Btn_15_Value.text = " - "; }
        KJ_button_16 = Input.GetButton("Button_16");
        if (KJ_button_16 == true) { Text_Btn_16_Value.text = "True"; } else { Text_Btn_16_Value.text = " - "; }
        KJ_button_17 = Input.GetButton("Button_17");
        if (KJ_button_17 == true) { Text_Btn_17_Value.text = "True"; } else { Text_Btn_17_Value.text = " - "; }
        KJ_button_18 = Input.GetButton("Button_18");
        if (KJ_button_18 == true) { Text_Btn_18_Value.text = "True"; } else { Text_Btn_18_Value.text = " - "; }
        KJ_button_19 = Input.GetButton("Button_19");
        if (KJ_button_19 == true) { Text_Btn_19_Value.text = "True"; } else { Text_Btn_19_Value.text = " - "; }

        // The "0.#" format keeps at most one decimal and rounds, so 12.36 shows as "12.4" and 3.0
        // shows as "3".
        Text_Roll_Value.text = KJ_Stick_Raw_Data.KJ_Roll.ToString("0.#");
        Text_Pitch_Value.text = KJ_Stick_Raw_Data.KJ_Pitch.ToString("0.#");
        Text_Yaw_Value.text = KJ_Stick_Raw_Data.KJ_Yaw.ToString("0.#");
        Text_AccX_Value.text = KJ_Stick_Raw_Data.KJ_Acc_X.ToString("0.#");
        Text_AccY_Value.text = KJ_Stick_Raw_Data.KJ_Acc_Y.ToString("0.#");
        Text_AccZ_Value.text = KJ_Stick_Raw_Data.KJ_Acc_Z.ToString("0.#");

        // A hat value between -0.5 and 0.5 leaves the direction as "-". The comparisons below are
        // strict, so exactly 0.5 or -0.5 also stays "-".
        string pov_x = "-";
        string pov_y = "-";

        // The X and Y checks are independent, so a diagonal sets both strings, for example "Right"
        // and "Up" together.
        if (KJ_Stick_Raw_Data.Hat_X > 0.5)
        {
            pov_x = "Right";
        }
        if (KJ_Stick_Raw_Data.Hat_X < -0.5)
        {
            pov_x = "Left";
        }
        if (KJ_Stick_Raw_Data.Hat_Y > 0.5)
        {
            pov_y = "Up";
        }
        if (KJ_Stick_Raw_Data.Hat_Y < -0.5)
        {
            pov_y = "Down";
        }

        // Combines the direction word with the rounded raw value. A Hat_X of 1 gives "(Right) 1",
        // and 0.3 gives "(-) 0.3".
        Text_HatX_Value.text = "(" + pov_x + ") " + KJ_Stick_Raw_Data.Hat_X.ToString("0.#");
        Text_HatY_Value.text = "(" + pov_y + ") " + KJ_Stick_Raw_Data.Hat_Y.ToString("0.#");

        // GetKey is true on every frame the left mouse button is held, so this message is logged
        // once per frame for the whole hold.
        if (Input.GetKey(KeyCode.Mouse0))
        {
            Debug.Log("Mouse 0 ");
        }

    }
    //以上部分可以作為Get Data使用



    public void Change_Text() {
        // Text_Test must be assigned before this runs, otherwise setting text throws a
        // NullReferenceException.
        Text_Test.text = "Button pressed";
    }
    public void KJQuitGame()
    {
        // Application.Quit has no effect while playing in the Unity Editor. It only closes a built
        // player.
        Application.Quit();
    }
}
