/*
 * Reads text commands one line at a time and turns each into a menu click, a level choice, an
 * up-arrow press, a collision or a wait. After each command it advances the engine by fixed
 * 0.02-second frames and writes every active object's name, position and text. Build supplies the
 * scenes: index 0 is only a shown menu, and any other index builds the bird, spawners, timer and a
 * hidden pause menu. SceneManager.build must be set before the first LoadScene, because LoadScene
 * calls it.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The start: does the engine's part, building the scenes and playing frames on typed commands.
public static class Game
{
    public static void Main() => Run(Console.In, Console.Out);

    public static void Run(TextReader input, TextWriter output)
    {
        SceneManager.build = Build;
        SceneManager.LoadScene(0);
        // Input ends when ReadLine returns null; an empty or unknown line still plays one frame.
        for (string line; (line = input.ReadLine()) != null;)
        {
            string[] word = line.Split(' ');
            int frames = 1;
            switch (word[0])
            {
                case "click":
                    // A missing or inactive Menu makes the click do nothing, so a click during
                    // play is ignored until the pause menu is shown.
                    Find("Menu")?.GetComponent<StartButton>().ButtonOnClick();
                    break;
                case "level":
                    // A level without a number throws here: an index error if word[1] is absent, a
                    // format error if it is not an integer.
                    Find("Menu")?.GetComponent<DropDownMenu>().InputMenu(int.Parse(word[1]));
                    break;
                case "up":
                    // Frame resets Input.pressed at its end, so the key counts as down for exactly
                    // one frame.
                    Input.pressed = KeyCode.UpArrow;
                    break;
                // The guard needs an active Bird and an active object named word[1] that has a
                // Collider2D; if either is missing, no case matches and only the frame runs.
                case "hit" when Find("Bird") is GameObject bird && Find(word[1])?.GetComponent<Collider2D>() is Collider2D touched:
                    Engine.Send(bird.GetComponent<Bird>(), "OnCollisionEnter2D", new Collision2D { collider = touched });
                    break;
                case "wait":
                    // There are 50 frames per second, so "wait 2.72" gives 136 frames.
                    frames = (int)Math.Round(double.Parse(word[1]) * 50);
                    break;
            }
            // The do-while always plays at least one frame, even for "wait 0" or a negative wait.
            do
            {
                Engine.Frame(0.02f);
            }
            while (--frames > 0);
            // TrimEnd drops the trailing space left when an object has no Text.
            output.WriteLine(string.Join("; ", Engine.shown.Select(o =>
                $"{o.name} ({o.transform.position.x:F2}, {o.transform.position.y:F2}) {o.GetComponent<Text>()?.text}".TrimEnd())));
        }
    }

    /// <summary>
    /// Only active objects are searched, so the hidden pause menu and the inactive prefabs are
    /// never matched.
    /// </summary>
    static GameObject Find(string name) => Engine.shown.FirstOrDefault(o => o.name == name);

    static void Build(int index)
    {
        if (index == 0)
        {
            Menu(true);
            return;
        }
        new GameObject("Bird").AddComponent<Rigidbody2D>().gameObject.AddComponent<Bird>();
        // The prefab templates stay inactive, so the engine never starts, updates or prints them,
        // and tag searches skip them.
        new GameObject("PipeSpawner").AddComponent<PipeSpawner>().Pipes = Prefab("Pipes", "Enemy").AddComponent<PipeMove>().gameObject;
        new GameObject("BallSpawner").AddComponent<BallSpawner>().redBall = Prefab("RedBall", null);
        GameObject timer = new GameObject("Timer");
        timer.AddComponent<Timer>().timerText = timer.AddComponent<Text>();
        new GameObject("ActivateMenu").AddComponent<ActivateMenu>().pauseMenuUI = Menu(false);
    }

    static GameObject Prefab(string name, string tag)
    {
        GameObject prefab = new GameObject(name) { tag = tag };
        prefab.SetActive(false);
        prefab.AddComponent<Collider2D>();
        return prefab;
    }

    static GameObject Menu(bool shown)
    {
        GameObject menu = new GameObject("Menu");
        menu.SetActive(shown);
        menu.AddComponent<StartButton>().numberAttemptsText = menu.AddComponent<Text>();
        menu.AddComponent<DropDownMenu>();
        return menu;
    }
}
