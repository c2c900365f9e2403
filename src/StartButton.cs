/*
 * Counts game starts: the count is loaded from PlayerPrefs, raised by one and saved on each click
 * before scene 1 loads, and shown in the text every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StartButton : MonoBehaviour
{
    public int numberAttempts;
    public Text numberAttemptsText;

    private void Awake()
    {
        numberAttempts = PlayerPrefs.GetInt("numberAttempts", numberAttempts);
    }


    public void ButtonOnClick()
    {
        numberAttempts += 1;
        PlayerPrefs.SetInt("numberAttempts", numberAttempts);
        SceneManager.LoadScene(1);
        Bird.playerLife = true;

    }

    private void Update()
    {
        numberAttemptsText.text = "" + numberAttempts;
    }

}
