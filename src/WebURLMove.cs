using UnityEngine;

public class WebURLMove : MonoBehaviour
{
    /// <summary>
    /// Opens the fixed address in the device browser, outside the app.
    /// </summary>
    public void WebURLMoveFunction()
    {
        Application.OpenURL("http://naver.com/");
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
