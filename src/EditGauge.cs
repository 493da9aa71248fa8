/*
 * Runs a countdown gauge each frame: the total is BulletShutTime plus Reward_Bullet_Time from
 * PlayerPrefs, nowGauge adds elapsed seconds, and the image fill and text show the fraction and
 * seconds left. For each frame in which elapsed time exceeds the total, it calls
 * GaugeBarOnOff.instance.ToggleGaugeBar.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class EditGauge : MonoBehaviour {



	
    public static EditGauge instance;

    // Use this for initialization
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    public float nowGauge;
    public float maxGauge;
    public float bonusGauge;
    public float percenctGauge;

    public Image GaugeFront;
    public Text GaugeText;

	// Use this for initialization
	void Start ()
    {
        GaugeFront.fillAmount = 1;
	}
    public void GaugeCalculator()
    {
        // Both values are read every frame, so a changed reward time shows up at once.
        maxGauge = PlayerPrefs.GetFloat("BulletShutTime");
        bonusGauge = PlayerPrefs.GetFloat("Reward_Bullet_Time");

        float totalTime = maxGauge + bonusGauge;

        if (nowGauge <= totalTime)
        {
            nowGauge += Time.deltaTime;
            // With 5 s base and 1 s bonus, 3 s elapsed gives fill 1 - 3/6 = 0.5 and text "3.0".
            percenctGauge = 1 - nowGauge / totalTime;
            GaugeFront.fillAmount = percenctGauge;
            ////게이지 시간---------------------숫자 텍스트
            float remainingTime = totalTime - nowGauge;


            // N1 shows one decimal place, so 2.46 seconds left reads "2.5".
            GaugeText.text = string.Format("{0:N1}", remainingTime);
        }
        else
        {
            GaugeBarOnOff.instance.ToggleGaugeBar();
        }
         
    }

    // Update is called once per frame
    void Update ()
    {
        GaugeCalculator();
    }
}
