using UnityEngine;


/// <summary>
/// Spawns one randomly chosen prefab from Enemy every SpwanTime seconds until the game is won or
/// lost.
/// </summary>
public class EnemySpwanPoint : MonoBehaviour
{
    public int SpwanTime = 5;

    public GameObject[] Enemy;

    float TimePassed;

    // Start is called before the first frame update
    void Start()
    {

        TimePassed = 0;

    }

    // Update is called once per frame
    void Update()
    {
        if(Director_FlyingSword.IsLose==false&&
            Director_FlyingSword.IsWin==false) { 
        
            TimePassed = TimePassed + Time.deltaTime;

            // Reset to 0 rather than subtracting, so leftover time past the interval is dropped.
            if (TimePassed > SpwanTime)
            {
                TimePassed = 0;

                int Index;

                // Integer Range excludes the max, giving a valid index; an empty Enemy array makes
                // indexing throw.
                Index = Random.Range(0, Enemy.Length);

                Instantiate(Enemy[Index],transform.position,transform.rotation);
            }
        }
    }
}
