using UnityEngine;

public class Bullet_CoworkerMove : MonoBehaviour {

    public float moveSpeed = 0.5f;

    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "enemy")
        {
            OP_Explosion_Normal.instance.GetPool(col.transform.position);
            SoundManager_ExitSpace2016.instance.explosion_Enemy002_PlaySound();
            col.gameObject.SetActive(false);
            gameObject.SetActive(false);
        }
    }

    //Method "Move" Member list.
    void Move()
    {   //Bullet method
        transform.Translate(0, moveSpeed * Time.deltaTime, 0);
    }

    // Update is called once per frame
    void Update()
    {
        Move();
    }
}
