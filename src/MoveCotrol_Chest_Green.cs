/*
 * A chest that falls at a rate scaled by the player's global speed. On touching the player it
 * shows floating text, plays two sounds, reports a count, spawns one of two pooled bomb effects,
 * starts the level bonus coroutine and hides itself.
 */
using UnityEngine;

public class MoveCotrol_Chest_Green : MonoBehaviour {

    public float moveSpeed = 0.4f;

	// Use this for initialization
	void Start () {
		
	}

    //All The Move management Here!
    void Move()
    {
        transform.Translate(0, -moveSpeed * Time.deltaTime * PlayerControl.instance.wholeSpeed, 0);
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "player")
        {
            FloatingTextControl.instance.FloatingTextUp("+Cool Time");
            SoundManager_ExitSpace2016.instance.Chest_PlaySound();
            SoundManager_ExitSpace2016.instance.AdsRewardCompleted_PlaySound();

            GoogleLeaderAndAchivement.instance.FunBombCount();

            //이펙트
            Vector3 setPosition_01 = new Vector3(0, -0.5f,0);
            // Random.Range with int arguments excludes the upper bound, so this yields 1 or 2 with
            // equal odds, and each pool is picked half the time.
            int randomPick = Random.Range(1,3);
            if (randomPick == 1)
            {
                OP_Bullet_Bomb01.instance.GetPool(setPosition_01);
            }
            else
            {
                OP_Bullet_Bomb02.instance.GetPool(setPosition_01);
            }
            Level_Bonus_Manager.instance.StartCoroutine("StarBonus");

            gameObject.SetActive(false);
        }

    }

    // Update is called once per frame
    void Update () {
        Move();
    }
}
