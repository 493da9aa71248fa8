/*
 * A coin pickup that falls with the player's global speed. When the player touches it, it hides
 * itself, and only while that speed is above 0.2 does it add coins and show the amount.
 */
using UnityEngine;

public class MoveCotrol_SpeedDown_Item : MonoBehaviour {

    public float moveSpeed = 0.5f;

    public int coinStar = 30;

    // Use this for initialization
    void Start()
    {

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
            SoundManager_ExitSpace2016.instance.Coin01_PlaySound();
            // Deactivating the object does not end this call, so the coin award below still runs.
            gameObject.SetActive(false);
            if (PlayerControl.instance.wholeSpeed > 0.2f)
            {
                ScoreManager.instance.CoinAdd(coinStar);
                int coinType = PlayerPrefs.GetInt("Reward_CoinType");

                // This repeats the multiplier that CoinAdd applies, so the text matches the amount
                // saved; for example, 30 coins with a coin type of 2 shows +60.
                int coin = coinStar * coinType;
                FloatingTextControl.instance.FloatingTextUp("+" + coin);
                
            }
        }

    }


    // Update is called once per frame
    void Update()
    {
        Move();
    }
}
