using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class EditGaugeIntroWallDown : MonoBehaviour
{
    public static EditGaugeIntroWallDown instance;

    // Use this for initialization
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }


    public Image GaugeFront;

    // Use this for initialization
    void Start()
    {
        GaugeFront.fillAmount = 1;
    }
    public void decrease(float damage)
    {
        // damage is a fraction of the full bar; fillAmount is clamped to 0..1, so the bar stops at
        // empty.
        GaugeFront.fillAmount = GaugeFront.fillAmount - damage;
    }


    // Update is called once per frame
    void Update()
    {

    }

}
