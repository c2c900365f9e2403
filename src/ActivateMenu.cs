/*
 * Each frame, once the bird is flagged dead, this shows the pause menu and freezes game time.
 */
using UnityEngine;

public class ActivateMenu : MonoBehaviour
{
    public static bool gameIsPaused;
    public GameObject pauseMenuUI;

    // Update is called once per frame
    void Update()
    {
        if (Bird.playerLife == false)
        {
            gameIsPaused = true;
            pauseMenuUI.SetActive(true);
            Time.timeScale = 0f;
        }
    }
}
