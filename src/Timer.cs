using UnityEngine;
using UnityEngine.UI;


public class Timer : MonoBehaviour
{

    public float timeStart;
    public Text timerText;

    // Start is called before the first frame update
    void Start()
    {
        // Shows two decimals and forces a dot separator regardless of culture, so 3.5 reads
        // "3.50".
        timerText.text = timeStart.ToString("F2").Replace(',', '.');

    }

    // Update is called once per frame
    void Update()
    {
        timeStart += Time.deltaTime;
        timerText.text = timeStart.ToString("F2").Replace(',', '.');
    }
}
