/*
 * Runs the game's win and lose loop. Awake clears the static flags and kill count that enemies,
 * spawners and the player read. Each Update copies the player's death into IsLose, refreshes the
 * kill counter, handles the restart, quit and pause keys, and shows the win or lose text.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using UnityEngine.UI;

public class Director_FlyingSword : MonoBehaviour
{
    public Text EnemyKilledValue;
    /// <summary>
    /// Static so each enemy can add to it on death without a reference to this component; it is
    /// reset in Awake because statics survive a scene reload.
    /// </summary>
    public static int EnemyKilled;
    bool isPaused;


    public static bool IsLose;
    public static bool IsWin;

    public int EnemyKilledToWin=999;

    public GameObject Text_Lose;
    public GameObject Text_Win;
    public Text Text_Message;

    public Text Text_EnemyKilledToWin;

    public AudioSource WinSound;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void Awake() {

        IsLose = false;
        IsWin = false;
        EnemyKilled = 0;

        Text_Lose.SetActive(false);
        Text_Win.SetActive(false);

        // With the default 999 this reads " / 999" beside the live count.
        Text_EnemyKilledToWin.text = " / " + EnemyKilledToWin.ToString();
    }
    void Update()
    {
        IsLose = KJ_Character_Animator.IsDead;

        EnemyKilledValue.text = EnemyKilled.ToString();

        if (Input.GetKeyDown(KeyCode.Backspace))
        {
            Restart();
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Quit();
        }


        if( Input.GetKeyDown(KeyCode.Return))
        {
            // Pausing sets the time scale to 0, which stops FixedUpdate and any motion scaled by
            // Time.deltaTime; pressing Return again restores 1.
            if (isPaused == false)
            {
                isPaused = true;
                Time.timeScale = 0;

            }
            else
            {
                isPaused = false;
                Time.timeScale = 1;
            }
        }


        if (IsLose == true)
        {
            Text_Lose.SetActive(true);
            Text_Message.text = "Press[Backspace] to restart";

        }

        // Checked every frame, so once the count reaches the target IsWin stays true and the win
        // text stays on.
        if (EnemyKilled >= EnemyKilledToWin)
        {
            IsWin = true;
            Text_Win.SetActive(true);
            Text_Message.text = "Press[Backspace] to play again";
        }
    }

    public void Restart()
    {
        // Reloading the scene reruns Awake, which resets the static game state; a pause's time
        // scale survives the reload, so it is reset here.
        Time.timeScale = 1;
        SceneManager.LoadScene(Application.loadedLevel);
    }

    public void Quit()
    {
        Application.Quit();

    }


}
