using UnityEngine;

public class Enemy_01Boss_Bullet_MoveControl : MonoBehaviour {

    public float moveSpeed = 0.4f;

    // Use this for initialization
    void Start () {
		
	}

    //All The Move management Here!
    void Move()
    {
        transform.Translate(0, -moveSpeed * Time.deltaTime * PlayerControl.instance.wholeSpeed, 0);
    }

    //To Destroy Coworkers
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "player")
        {
            gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update () {
        Move();
    }
}
