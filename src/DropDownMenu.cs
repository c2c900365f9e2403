/*
 * Maps menu value 0, 1 or 2 to the shared static pipe speed of 5, 7 or 9, and any other value
 * falls back to 5.
 */
using UnityEngine;
public class DropDownMenu : MonoBehaviour
{
    public static float speedPipes = 5f;
    public void InputMenu(int value)
    {
        switch (value)
        {
            case 0:
                speedPipes = 5f;
                break;
            case 1:
                speedPipes = 7f;
                break;
            case 2:
                speedPipes = 9f;
                break;
            default:
                speedPipes = 5f;
                break;
        }
    }
}
