using UnityEngine;

public class Enemy_OrangeMan_MoveControl : MonoBehaviour {

    public float moveSpeed = 0.5f;
    public float enemyPoint = 1f;

    // Use this for initialization
    void Start () {
		
	}

    //All The Move management Here!
    void Move()
    {
        transform.Translate(0, -moveSpeed * Time.deltaTime * PlayerControl.instance.wholeSpeed, 0);
    }

    //To Destroy Coworkers
    //If Enemy colide with Bullet, Get Points
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "player")
        {
            gameObject.SetActive(false);
        }
        if (col.gameObject.tag == "bullet")
        {
            ScoreManager.instance.EnemyPointAdd(enemyPoint);
            PointOfEnemysCalculator.instance.AddPoint_PointOfOrangeMan(enemyPoint);
        }
    }

    // Update is called once per frame
    void Update () {
        Move();
    }
}
