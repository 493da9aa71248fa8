/*
 * Shows stage progress as an Image fill, reading the enemy point total and the level checkpoint
 * each time stage_Gauge_Add is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stage_Gauge : MonoBehaviour
{
    public static Stage_Gauge instance;
    public float nowGauge;
    public float maxGauge;
    public float percenctGauge;
    public Image GaugeFront;

 

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    // Use this for initialization
    void Start()
    {
    }
    public void stage_Gauge_Add()
    {
        nowGauge = PointOfEnemysCalculator.instance.Point_EnemyTotal;
        maxGauge = LevelManager.instance.isLevelCheckPoint;

        // A total of 30 against a checkpoint of 60 fills half the bar.
        GaugeFront.fillAmount = nowGauge / maxGauge;

        if (nowGauge >= maxGauge)
        {
            // Cleared locally only; the next call reads the total again.
            nowGauge = 0;
            GaugeFront.fillAmount = 0;
        }


    }
}
