/*
 * A pickup that moves along its local y axis at a rate scaled by the player's global speed. When
 * the player touches it, it restarts the player's BulletOn coroutine, shows the shield and gauge
 * bar, plays a sound and hides itself.
 */
using UnityEngine;

public class Item_Bullet_Lazor : MonoBehaviour {

    public float moveSpeed = -0.5f;
    
    // Use this for initialization
    void Start () {
		
	}

    //All The Move management Here!
    void Move()
    {
        transform.Translate(0, moveSpeed * Time.deltaTime * PlayerControl.instance.wholeSpeed, 0);
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.tag == "player")
        {
            // Stopping before starting makes a second pickup restart BulletOn from the beginning
            // rather than run two copies.
            PlayerControl.instance.StopCoroutine("BulletOn");
            PlayerControl.instance.StartCoroutine("BulletOn");
            PlayerControl.instance.shield.SetActive(true);
            GaugeBarOnOff.instance.OnGaugeBar();
            GaugeBarOnOff.instance.GaugeBarInitialize();
            SoundManager_ExitSpace2016.instance.bulletItem_PlaySound();
            gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update () {
        Move();
    }
}
