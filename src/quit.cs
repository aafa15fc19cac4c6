using UnityEngine;

public class quit : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Closes the app on a device. In the editor this call has no effect.
    /// </summary>
    public void onQuit()
    {
        Application.Quit();
       
    }
}
