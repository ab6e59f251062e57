/*
 * Sets up a level select menu that enables only as many buttons as the saved "UnlockedLevel" count
 * allows, and loads or quits on click.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelMenu : MonoBehaviour
{
    public Button[] buttons;

    private void Awake()
    {
        int unlockedLevel = PlayerPrefs.GetInt("UnlockedLevel", 1);

        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].interactable = false;
        }

        // Example: UnlockedLevel 3 with 5 buttons enables buttons 0 to 2.
        for (int i = 0; i < unlockedLevel && i < buttons.Length; i++)
        {
            buttons[i].interactable = true;
        }
    }

    public void openLevel(int levelId)
    {
        // levelId 2 loads the scene named "Level 2".
        string levelName = "Level " + levelId;
        SceneManager.LoadScene(levelName);
    }

  

    public void QuitGame()
    {
        Application.Quit();
    }
}
