using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class EditGaugeIntroWallTop : MonoBehaviour
{



    public static EditGaugeIntroWallTop instance;

    // Use this for initialization
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }


    public Image GaugeFront;
    public float Timer;


    // Use this for initialization
    void Start()
    {
        GaugeFront.fillAmount = 0;
    }
    public void increase()
    {
        if (GaugeFront.fillAmount <=1)
        {
            // Fills the bar in Timer seconds, e.g. Timer 4 adds a quarter per second; fillAmount
            // is clamped at 1.
            GaugeFront.fillAmount = GaugeFront.fillAmount + (Time.deltaTime / Timer);
        }
    }


    // Update is called once per frame
    void Update()
    {
        increase();

    }


}
