/*
 * Spawns a pipe prefab at x 10 and a random height in an endless loop, pausing between spawns for
 * a time set by the shared pipe speed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PipeSpawner : MonoBehaviour
{

    public GameObject Pipes;

    public float debug = DropDownMenu.speedPipes;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Spawner());
    }

    IEnumerator Spawner()
    {

        while (true)
        {

            // Speeds 5, 7 and 9 wait 1.5, 1.7 and 2 seconds.
            switch (DropDownMenu.speedPipes)
            {
                case 5:
                    yield return new WaitForSeconds(1.5f);
                    break;
                case 7:
                    yield return new WaitForSeconds(1.7f);
                    break;
                case 9:
                    yield return new WaitForSeconds(2f);
                    break;
            }

            float randomHeight = Random.Range(2.5f, -2.7f);
            GameObject walls = Instantiate(Pipes, new Vector3(10f, randomHeight, 0), Quaternion.identity);
            // At speed 5, each pipe is removed after 50000 seconds.
            Destroy(walls, DropDownMenu.speedPipes * 10000f);

        }
    }

}
