/*
 * Tests boot one scene and play input lines, one frame per line unless a line ends in xN. They
 * then check the static readings of KJ_Stick_Raw_Data, label texts, spawned clones and the gun's
 * angles.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class StickTests
{
    // Quaternion axes of the turn Z 30, then X 20, then Y 100, and of Z 10, X 340, Y 200.
    const string Turned = "KJ_Axis_1=0.30307 KJ_Axis_3=0.699812 KJ_Axis_2=-0.035349 KJ_Axis_6=-0.645881";
    const string Wrapped = "KJ_Axis_1=-0.114567 KJ_Axis_3=-0.963528 KJ_Axis_2=0.155455 KJ_Axis_6=-0.185264";

    [Fact]
    public void Stick_readings_on_desktop()
    {
        Boot("axes");
        string Log = Play(Turned + " KJ_Axis_4=0.5 KJ_Axis_5=-0.25 KJ_Axis_8=1 KJ_Axis_9=1 KJ_Axis_10=-1 Button_3");
        Near(-30, KJ_Stick_Raw_Data.KJ_Roll);
        Near(-20, KJ_Stick_Raw_Data.KJ_Pitch);
        Near(100, KJ_Stick_Raw_Data.KJ_Yaw);
        Assert.Contains("ACC x,y,z: \t19.6 ,\t -9.8 , \t39.2", Log);
        Assert.Equal(1, KJ_Stick_Raw_Data.Hat_X);
        Assert.Equal(-1, KJ_Stick_Raw_Data.Hat_Y);
        Assert.True(KJ_Stick_Raw_Data.Is_KJ_button_1_Pressed && KJ_Stick_Raw_Data.Is_KJ_button_1_buttonDown);
        Assert.False(KJ_Stick_Raw_Data.Is_KJ_button_2_Pressed);

        // Button_3 is still held, so button 1 stays pressed but is not down again, while the newly
        // held Button_4 makes button 2 down. The yaw of 200 reads back as -160.
        Play(Wrapped + " Button_3 Button_4");
        Near(-10, KJ_Stick_Raw_Data.KJ_Roll);
        Near(20, KJ_Stick_Raw_Data.KJ_Pitch);
        Near(-160, KJ_Stick_Raw_Data.KJ_Yaw);
        Assert.True(KJ_Stick_Raw_Data.Is_KJ_button_1_Pressed && !KJ_Stick_Raw_Data.Is_KJ_button_1_buttonDown);
        Assert.True(KJ_Stick_Raw_Data.Is_KJ_button_2_buttonDown);

        // Releasing Button_3 gives button 1 its up while Button_4 stays held.
        Play("Button_4");
        Assert.True(KJ_Stick_Raw_Data.Is_KJ_button_1_buttonUp && !KJ_Stick_Raw_Data.Is_KJ_button_1_Pressed);
        // An empty line still plays a frame with nothing held: button 2 goes up, and button 1's up
        // from the last frame is gone.
        Play("");
        Assert.True(KJ_Stick_Raw_Data.Is_KJ_button_2_buttonUp && !KJ_Stick_Raw_Data.Is_KJ_button_1_buttonUp);
    }

    [Fact]
    public void Stick_readings_on_a_handheld_use_its_layout()
    {
        Boot("gun-android");
        // The handheld layout takes the same turn on axes 14 and 15 instead of 3 and 6 and gives
        // the same angles; Button_2 is button 1 here.
        Play("KJ_Axis_1=0.30307 KJ_Axis_14=0.699812 KJ_Axis_2=-0.035349 KJ_Axis_15=-0.645881"
            + " KJ_Axis_3=0.5 KJ_Axis_4=0.5 KJ_Axis_9=0.25 KJ_Axis_5=1 KJ_Axis_6=1 Button_2");
        Near(-30, KJ_Stick_Raw_Data.KJ_Roll);
        Near(-20, KJ_Stick_Raw_Data.KJ_Pitch);
        Near(100, KJ_Stick_Raw_Data.KJ_Yaw);
        Near(19.6f, KJ_Stick_Raw_Data.KJ_Acc_X);
        Near(39.2f, KJ_Stick_Raw_Data.KJ_Acc_Y);
        Near(39.2f, KJ_Stick_Raw_Data.KJ_Acc_Z);
        Assert.Equal(1, KJ_Stick_Raw_Data.Hat_X);
        Assert.Equal(-1, KJ_Stick_Raw_Data.Hat_Y);
        Assert.True(KJ_Stick_Raw_Data.Is_KJ_button_1_buttonDown);
    }

    [Fact]
    public void Controller_test_screen_shows_every_reading()
    {
        Boot("axes");
        string Log = Play("KJ_Axis_28=0.25 Button_19 KJ_Axis_2=-0.258819 KJ_Axis_6=-0.965926 KJ_Axis_4=0.346 KJ_Axis_9=0.54 KJ_Axis_10=-0.5 Mouse0");
        Assert.Equal("0.25", Text("Axis_28_value"));
        Assert.Equal("True", Text("Text_Btn_19_Value"));
        // An unpressed button shows " - ".
        Assert.Equal(" - ", Text("Text_Btn_0_Value"));
        Assert.Equal("-30", Text("Text_Roll_Value"));
        Assert.Equal("13.6", Text("Text_AccX_Value"));
        Assert.Equal("(Right) 0.5", Text("Text_HatX_Value"));
        Assert.Equal("(-) -0.5", Text("Text_HatY_Value"));
        Assert.Contains("Mouse 0", Log);

        // A new line replaces all inputs, so Button_19 is no longer held.
        Play("KJ_Axis_9=-0.6 KJ_Axis_10=0.6");
        Assert.Equal("(Left) -0.6", Text("Text_HatX_Value"));
        Assert.Equal("(Up) 0.6", Text("Text_HatY_Value"));
        Assert.Equal(" - ", Text("Text_Btn_19_Value"));
        Play("click=Change_Text");
        Assert.Equal("Button pressed", Text("Text_Test"));

        // The quit click plays the fourth frame since Boot. The "x5" line then plays nothing,
        // because Play stops once Engine.Quitting is set, so FrameCount stays 4.
        Play("click=KJQuitGame", "x5");
        Assert.True(Engine.Quitting);
        Assert.Equal(4, Game.FrameCount);
    }

    [Fact]
    public void Gun_readout_on_desktop_reflects_past_90()
    {
        Boot("gun");
        Play("KJ_Axis_1=0.125 KJ_Axis_2=0.375 KJ_Axis_3=-0.25");
        Assert.Equal(new[] { "22", "-67", "-45" }, Readout());
        Play("KJ_Axis_1=0.5 KJ_Axis_2=0.125 KJ_Axis_3=0.25");
        Assert.Equal(new[] { "90", "-157", "135" }, Readout());
        Play("KJ_Axis_1=0.25 KJ_Axis_2=-0.5 KJ_Axis_3=-0.25");
        Assert.Equal(new[] { "135", "90", "-135" }, Readout());
    }

    [Fact]
    public void Gun_readout_on_a_handheld_does_not_reflect()
    {
        Boot("gun-android");
        Play("KJ_Axis_1=0.5 KJ_Axis_2=0.125 KJ_Axis_3=0.25");
        Assert.Equal(new[] { "90", "-22", "45" }, Readout());
    }

    [Fact]
    public void Gun_fires_one_bullet_a_press()
    {
        Boot("gun");
        // Button_3 held for three frames is one press, so one bullet.
        Play("Button_3 x3");
        Assert.Equal(1, Count("Bullet_1(Clone)"));
        // The empty frame releases it, Button_3 presses again, then Button_4 fires the second
        // bullet type: three presses, three sounds.
        Play("", "Button_3", "Button_4");
        Assert.Equal(2, Count("Bullet_1(Clone)"));
        Assert.Equal(1, Count("Bullet_2(Clone)"));
        Assert.Equal(3, Find("FireSound").GetComponent<AudioSource>().playCount);
        // BulletSpwanPoint was built at z 1.
        Near(1, Find("Bullet_2(Clone)").transform.position.z);
    }

    [Fact]
    public void Stick_aims_the_gun()
    {
        Boot("gun");
        // Turned is Z 30, X 20, Y 100, and eulerAngles reads back in x, y, z order.
        Play(Turned);
        Vector3 Aim = Find("Gun").transform.eulerAngles;
        Near(20, Aim.x);
        Near(100, Aim.y);
        Near(30, Aim.z);
    }

    static string[] Readout()
    {
        // Roll, pitch and yaw as shown on their labels.
        return new[] { Text("Text_Roll_Value"), Text("Text_Pitch_Value"), Text("Text_Yaw_Value") };
    }
}
