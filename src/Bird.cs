/*
 * Drives the player bird: the up arrow sets an upward velocity, and every 15 seconds jump speed
 * and gravity both rise. Hitting an Enemy-tagged collider destroys the bird and all Enemy objects,
 * freezes time, clears the static life flag the menu watches, and resets pipe speed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Bird : MonoBehaviour
{
    private Rigidbody2D birdRigidbody2D;
    public static bool playerLife;
    public float force = 4f;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(RaiseDifficulty());

        Time.timeScale = 1f;
        birdRigidbody2D = GetComponent<Rigidbody2D>();
        playerLife = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            birdRigidbody2D.velocity = new Vector3(0, force, 0);

        }


    }

    void OnCollisionEnter2D(Collision2D collision)
    {

        if (collision.collider.tag == "Enemy")
        {
            Destroy(gameObject);
            Time.timeScale = 0f;
            playerLife = false;
            DropDownMenu.speedPipes = 5;
            DestroyWalls();
        }
    }

    public void DestroyWalls()
    {
        foreach (GameObject item in GameObject.FindGameObjectsWithTag("Enemy"))
        {
            Destroy(item);
        }
    }

    IEnumerator RaiseDifficulty()
    {
        while (true)
        {
            yield return new WaitForSeconds(15f);
            // With the default force of 4, force is 8 after 30 seconds and gravity scale has
            // gained 1.
            force += 2f;
            birdRigidbody2D.gravityScale += 0.5f;
        }
    }


}
