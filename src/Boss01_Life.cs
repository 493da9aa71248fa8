/*
 * Gives a boss one hit of life: a trigger from a collider tagged "bullet" spawns a pooled
 * explosion and sound, returns the boss to its start position, rewinds its tween, adds enemyPoint
 * to the Boss01 score and deactivates it. ReStartBoss reactivates the boss and replays the tween
 * only while restartBoss is set.
 */
using UnityEngine;
using DG.Tweening;

public class Boss01_Life : MonoBehaviour {
    public static Boss01_Life instance;

    public GameObject boss;
    public Vector3 bossPosition;
    public bool restartBoss;

    public string DoTweenID;

    //--------------------------보스(영심충 드릴)
    public float enemyPoint = 1;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
  
    void Start ()
    {
        // Captured once so each hit can return the boss to where it began.
        bossPosition = gameObject.transform.position;
	}


    void OnTriggerEnter2D(Collider2D col)
    {
        //bullet
        if (col.gameObject.tag == "bullet")
        {
            OP_Explosion_Shield.instance.GetPool(transform.position); //파편 오브젝트 꺼내기
            SoundManager_ExitSpace2016.instance.explosion_Enemy002_PlaySound();//사운드

            transform.position = bossPosition;
            // Rewinding to 0 before deactivation lets a later replay start from the tween's
            // beginning.
            DOTween.Goto(DoTweenID, 0f);
            PointOfEnemysCalculator.instance.AddPoint_PointOfBoss01(enemyPoint);
            gameObject.SetActive(false);

        }
    }

    public void ReStartBoss()
    {
        if (restartBoss == true)
        {
            boss.gameObject.SetActive(true);
            // Clearing the flag makes further calls do nothing until restartBoss is set again.
            restartBoss = !restartBoss;
            DOTween.Play(DoTweenID);
        }
    }
}
