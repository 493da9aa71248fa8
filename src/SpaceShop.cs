using UnityEngine;
using UnityEngine.UI;

public class SpaceShop : MonoBehaviour
{

    public GameObject spaceshop;

    // Use this for initialization
    void Start()
    {

    }

    public void OpenSpaceShop()
    {
        spaceshop.SetActive(true);
        SoundManager_ExitSpace2016.instance.Click_PlaySound();
    }

    public void CloseSpaceShop()
    {
        spaceshop.SetActive(false);
        SoundManager_ExitSpace2016.instance.Click_PlaySound();
    }
    // Update is called once per frame
    void Update()
    {

    }
}
