/*
 * Drives the sword scene through the static Scene helpers and checks its behaviour end to end.
 * Each test starts with Boot("sword"), then feeds step strings to Play: axis values, keys, touch
 * events and an xN repeat count. It then reads transforms, animator states, UI components, object
 * counts and static flags on the game classes. Play also returns the text logged during the steps,
 * which the pause and knockback tests search line by line.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

public class SwordTests
{
    /// <summary>
    /// Touch strings name the touched object and then the toucher, so EnemyHit lands a player
    /// attack on the enemy and PlayerHit lands an enemy attack on the player.
    /// </summary>
    const string EnemyHit = "touch=Enemy/PlayerAttackObject";
    const string PlayerHit = "touch=Player/EnemyAttackObject";

    [Fact]
    public void Player_moves_turns_and_stops_once_dead()
    {
        Boot("sword");
        Transform Player = Find("Player").transform;
        Play("Vertical=1 x10");
        // Ten full forward steps give 0.8, which is 0.08 per step at Vertical=1.
        Near(0.8f, Player.position.z);
        Play("Vertical=0.5 LeftShift x10", "Vertical=1 P x5");
        Near(2.4f, Player.position.z);
        Play("Vertical=-1 x10");
        // Ten backward steps take only 0.2 off, so backing up is slower than running forward.
        Near(2.2f, Player.position.z);
        Play("Horizontal=1 x10");
        // Ten turn steps give 6 degrees of yaw.
        Near(6, Player.eulerAngles.y);
        Play("Vertical=1 x10");
        // Moving 0.8 forward along a 6 degree heading gives x = 0.8 × sin 6° ≈ 0.084.
        Near(0.084f, Player.position.x);

        // Five hits kill the player, and after that neither forward nor turn input changes x or
        // yaw.
        Play(PlayerHit + " x5", "Vertical=1 Horizontal=1 x10");
        Near(0.084f, Player.position.x);
        Near(6, Player.eulerAngles.y);
    }

    [Fact]
    public void Player_animates_attacks_and_takes_hits()
    {
        Boot("sword");
        Animator Body = Find("Player").GetComponent<Animator>();
        Play("Vertical=1");
        Assert.Equal("Forward_Run", Body.currentState);
        Play("Vertical=1 Horizontal=1 LeftShift");
        Assert.Equal("RUN00_R", Body.currentState);
        // Shift doubles the animator speed, and the speed falls back to 1 without it.
        Assert.Equal(2, Body.speed);
        Play("Vertical=1 Horizontal=-1");
        Assert.Equal("RUN00_L", Body.currentState);
        Assert.Equal(1, Body.speed);
        Play("Vertical=-1");
        Assert.Equal("Walk_Back", Body.currentState);

        Play("U x3", "", "U", "Vertical=1");
        Assert.Equal("Punch", Body.currentState);
        // The repeated presses yield a single bullet, and the attack sound plays once.
        Assert.Equal(1, Count("MagicBullet(Clone)"));
        Assert.Equal(1, Find("MagicAttackSound").GetComponent<AudioSource>().playCount);
        Play("x60", "U");
        // After 60 idle steps, another press adds a second bullet.
        Assert.Equal(2, Count("MagicBullet(Clone)"));

        Play(PlayerHit);
        Assert.StartsWith("BeHit0", Body.currentState);
        // Each hit takes a third of the bar, from 1 to 2/3, so three hits reach 0.
        Near(2 / 3f, Find("HealthBar").GetComponent<Scrollbar>().size);
        Assert.Equal(1, Find("OuchSound_1").GetComponent<AudioSource>().playCount + Find("OuchSound_2").GetComponent<AudioSource>().playCount);
        Play(PlayerHit + " x2");
        Near(0, Find("HealthBar").GetComponent<Scrollbar>().size, 0);
        // An empty bar is not yet death; the fourth hit sets IsDead and the Dead state.
        Assert.False(KJ_Character_Animator.IsDead);
        Play(PlayerHit);
        Near(0, Find("HealthBar").GetComponent<Scrollbar>().size, 0);
        Assert.True(KJ_Character_Animator.IsDead);
        Assert.Equal("Dead", Body.currentState);
    }

    [Fact]
    public void Enemy_chases_attacks_and_dies_of_hits()
    {
        Boot("sword");
        Play("x52");
        GameObject Enemy = Find("Enemy(Clone)");
        // The first enemy exists by step 52 and faces 180 degrees, and its z then drops by 0.04
        // per step.
        Near(180, Enemy.transform.eulerAngles.y);
        float Before = Enemy.transform.position.z;
        Play("x10");
        Near(Before - 0.4f, Enemy.transform.position.z);
        Play("x150");
        // It stops between z 0.95 and 1 and switches to its Attack state.
        Assert.InRange(Enemy.transform.position.z, 0.95f, 1);
        Assert.Equal("Attack", Enemy.GetComponent<Animator>().currentState);

        Play(EnemyHit);
        // One hit halves the enemy's bar and knocks it back at -1000 along z. The third hit
        // removes it, counts a kill and leaves a HitVFX at height 1.
        Near(0.5f, Enemy.GetComponent<Scrollbar>().size);
        Near(-1000, Enemy.GetComponent<Rigidbody>().velocity.z);
        Assert.Equal(1, Count("SmallHitVFX(Clone)"));
        Play(EnemyHit + " x2");
        Assert.DoesNotContain(Enemy, Engine.Objects);
        Assert.Equal(1, Director_FlyingSword.EnemyKilled);
        Near(1, Find("HitVFX(Clone)").transform.position.y);
    }

    [Fact]
    public void Spawner_makes_one_enemy_a_second_until_lost()
    {
        Boot("sword");
        Play("x45");
        // No enemy exists by step 45, one by step 55 and two by step 105. After the player dies,
        // 120 more steps add none.
        Assert.Equal(0, Count("Enemy(Clone)"));
        Play("x10");
        Assert.Equal(1, Count("Enemy(Clone)"));
        Play("x50");
        Assert.Equal(2, Count("Enemy(Clone)"));
        Play(PlayerHit + " x5", "x120");
        Assert.Equal(2, Count("Enemy(Clone)"));
    }

    [Fact]
    public void Kills_win_the_game_and_Backspace_restarts_it()
    {
        Boot("sword");
        // Two kills are needed to win, and each enemy takes three hits.
        Assert.Equal(" / 2", Text("Text_EnemyKilledToWin"));
        Assert.False(Find("Text_Win").activeSelf);
        Play("x52", EnemyHit + " x3");
        Assert.Equal("1", Text("EnemyKilledValue"));
        Play("x50", EnemyHit + " x3");
        Assert.Equal("2", Text("EnemyKilledValue"));
        Assert.True(Find("Text_Win").activeSelf);
        Assert.Equal("Press[Backspace] to play again", Text("Text_Message"));

        // After the win, forward input and enemy contact leave the player at z 0, in its WIN00
        // state, with no enemies.
        Play("Vertical=1 x60", "touch=Player/Enemy");
        Assert.Equal(0, Find("Player").transform.position.z);
        Assert.Equal(0, Count("Enemy(Clone)"));
        Assert.Equal("WIN00", Find("Player").GetComponent<Animator>().currentState);

        // Backspace plus one more step resets the kill count and the win flag.
        Play("Backspace", "");
        Assert.Equal("0", Text("EnemyKilledValue"));
        Assert.False(Director_FlyingSword.IsWin);
        Assert.False(Find("Text_Win").activeSelf);
    }

    [Fact]
    public void Losing_shows_the_message_and_Escape_quits()
    {
        Boot("sword");
        Play(PlayerHit + " x5");
        Assert.True(Director_FlyingSword.IsLose);
        Assert.True(Find("Text_Lose").activeSelf);
        Assert.Equal("Press[Backspace] to restart", Text("Text_Message"));
        Play("Escape");
        Assert.True(Engine.Quitting);
    }

    [Fact]
    public void Pause_stops_FixedUpdate_but_not_Update()
    {
        Boot("sword");
        Play("x52");
        // Over Return and five more steps, velocity is logged once while angularVelocity is logged
        // in all six. Only the fixed-step logging stops at time scale 0.
        string Log = Play("Return", "x5");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, Log.Split('\n').Count(Line => Line.StartsWith("Object velocity")));
        Assert.Equal(6, Log.Split('\n').Count(Line => Line.StartsWith("angularVelocity")));
        Log = Play("Return", "");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, Log.Split('\n').Count(Line => Line.StartsWith("Object velocity")));
        // Restarting with Backspace while paused also leaves the time scale at 1.
        Play("Return", "Backspace", "");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Health_bar_faces_the_way_the_camera_looks()
    {
        Boot("sword");
        Play("");
        Vector3 Bar = Find("HealthBar").transform.forward;
        Vector3 Camera = Find("Main Camera").transform.forward;
        Near(Camera.y, Bar.y, 0.001f);
        Near(Camera.z, Bar.z, 0.001f);
        // A negative y in forward means the bar tilts down along with the camera.
        Assert.True(Bar.y < -0.2f);
    }

    [Fact]
    public void Enemy_logs_its_velocity_after_a_knockback()
    {
        Boot("sword");
        Play("x52");
        string Log = Play(EnemyHit, "");
        Assert.Contains("Object velocity = 0  /  Angular velocity = 0", Log);
        // 1414.2136 is 1000 × √2 to float precision.
        Assert.Contains("Object velocity = 1414.2136  /  Angular velocity = 0", Log);
        Assert.Contains("angularVelocity = 0", Log);
    }
}
