/*
 * One-hit boss life for Boss02: a "bullet" trigger spawns a pooled explosion and sound, resets the
 * boss to its start position and tween position 0, credits enemyPoint to the Boss02 score and
 * hides it. ReStartBoss brings it back and replays its tween once for each time restartBoss is
 * set.
 */
using UnityEngine;
using DG.Tweening;

public class Boss02_Life : MonoBehaviour {

    public static Boss02_Life instance;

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
        // Stored in Start so every hit can move the boss back to this spot.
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
            // Sends the tween back to its start so the next replay begins from the first frame.
            DOTween.Goto(DoTweenID, 0f);
            PointOfEnemysCalculator.instance.AddPoint_PointOfBoss02(enemyPoint);
            gameObject.SetActive(false);

        }
    }

    public void ReStartBoss()
    {
        if (restartBoss)
        {
            // restartBoss is true inside this branch, so this activates the boss.
            boss.gameObject.SetActive(restartBoss);
            restartBoss = !restartBoss;
            DOTween.Play(DoTweenID);
        }
    }
}
