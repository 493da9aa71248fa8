/*
 * Manager that restarts two bosses: each ReStartBoss method acts only when its flag is set,
 * rewinds the boss's DOTween ID to 0, activates the boss object, plays the tween and clears the
 * flag. InitialBoss01 arms Boss01; boss02Flag is set only through its public field.
 */
using UnityEngine;
using DG.Tweening;

public class BossMangerStart : MonoBehaviour
{

    public static BossMangerStart instance;

    //--------------------------Boss01(움짤 시설)
    public GameObject boss01;
    public string boss01DOTweenID;
    public bool boss01Flag = false;
    //--------------------------Boss02(이벤트 타이머)
    public GameObject boss02;
    public string boss02DOTweenID;
    public bool boss02Flag = false;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    public void ReStartBoss01()
    {
        if (boss01Flag)
        {
            // Rewinding before activation makes the replay start at the tween's beginning rather
            // than where it stopped.
            DOTween.Goto(boss01DOTweenID, 0f);
            boss01.gameObject.SetActive(true);
            DOTween.Play(boss01DOTweenID);
            // Clearing the flag means repeated calls do nothing until the boss is armed again.
            boss01Flag = !boss01Flag;
        }
    }

    public void ReStartBoss02()
    {
        if (boss02Flag)
        {
            DOTween.Goto(boss02DOTweenID, 0f);
            boss02.gameObject.SetActive(true);
            DOTween.Play(boss02DOTweenID);
            // Same one-shot rule as Boss01: a second call without rearming has no effect.
            boss02Flag = !boss02Flag;
        }
    }

    public void InitialBoss01()
    {
        boss01Flag = true;
    }

    void Start ()
    {

	}
	

	void Update ()
    {

    }



}
