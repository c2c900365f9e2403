using UnityEngine;
public class PipeMove : MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {
        // Moves left at a frame-rate-independent speed, so 5 means 5 units per second.
        transform.position += Vector3.left * DropDownMenu.speedPipes * Time.deltaTime;

    }
}
