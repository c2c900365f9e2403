using UnityEngine;

public class BallSpawner : MonoBehaviour
{

    public GameObject redBall;

    // Start is called before the first frame update
    void Start()
    {
        // Spawns one copy of the assigned prefab at the world origin when the scene starts.
        Instantiate(redBall, new Vector3(0, 0, 0), Quaternion.identity);
    }
}
