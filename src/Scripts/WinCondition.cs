/*
 * Checks every frame whether all goals found at Start hold a box, then shows the win UI and saves
 * progress for LevelMenu. Until the level is won, the P key pauses and unpauses through
 * Time.timeScale.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class WinCondition : MonoBehaviour
{
    public GameObject winGameUI;
    public GameObject pauseUI;

    private GoalBehaviour[] allGoal;

    // Player Completion Status
    public bool isWin;

    // Player Pause Status
    public bool isPaused;

    private int occupyCount;

    // Start is called before the first frame update
    void Start()
    {
        allGoal = FindObjectsOfType<GoalBehaviour>();
        isPaused = false;
        // Time.timeScale is global and persists across scene loads, so resetting it keeps a reload
        // made while paused from starting frozen.
        Time.timeScale = 1f;
    }

    // Update is called once per frame
    void Update()
    {
        // Occupied goals add one and empty goals subtract one. With 3 goals and 2 boxes placed,
        // the count is 1; it reaches the goal count only when every goal is occupied.
        foreach(GoalBehaviour goal in allGoal)
        {
            if (goal.goalOccupied)
            {
                occupyCount++;
            }

            else if (!goal.goalOccupied)
            {
                occupyCount--;
            }

        }

        // Pause and Unpause Game
        if (Input.GetKeyDown(KeyCode.P) && isWin == false)
        {
            if (!isPaused)
            {
                PauseGame();
            }
            else
            {
                UnpauseGame();
            }
        }

        IsWin();

        // The count cannot exceed the goal total here, so it is cleared each frame after the win
        // check.
        if(occupyCount <= allGoal.Length)
        {
            occupyCount = 0;
        }

        
    }


    private void IsWin()
    {
        if(occupyCount == allGoal.Length)
        {
            winGameUI.SetActive(true);
            isWin = true;
            UnlockNewLevel();

            
        }
    }

    private void PauseGame()
    {
        Time.timeScale = 0f;
        isPaused = true;
        pauseUI.SetActive(true);

        Debug.Log("Game is paused");
    }

    private void UnpauseGame()
    {
        Time.timeScale = 1f;
        isPaused = false;
        pauseUI.SetActive(false); 
        Debug.Log("Game is unpaused");
    }

    private void UnlockNewLevel()
    {
        // Saving this scene's index plus one makes later per-frame calls skip, so UnlockedLevel
        // rises only once.
        if (SceneManager.GetActiveScene().buildIndex >= PlayerPrefs.GetInt("ReachedIndex"))
        {
            PlayerPrefs.SetInt("ReachedIndex", SceneManager.GetActiveScene().buildIndex + 1);
            PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel", 1) + 1);
            PlayerPrefs.Save();
        }
    }
}
