/*
 * Moves a pickup down the screen each frame and collects it when it touches the player: it plays a
 * sound, hides the pickup, can raise the shared scroll speed, and awards coinStar coins.
 */
using UnityEngine;

public class MoveCotrol_SpeedUP_Item : MonoBehaviour {

	public float moveSpeed = 0.4f;
	public int coinStar = 10;
	public bool speedUpCheck = true;
	

	// Use this for initialization
	void Start () {
	
	}
	
	void Move(){
		
		
		transform.Translate (0, -moveSpeed*Time.deltaTime*PlayerControl.instance.wholeSpeed, 0);	
	}
	
	void OnTriggerEnter2D(Collider2D col){
		
		if(col.gameObject.tag == ("player") ){
			
			SoundManager_ExitSpace2016.instance.Coin01_PlaySound();
			gameObject.SetActive(false);	
			
			if(speedUpCheck){
				PlayerControl.instance.wholeSpeed += 0.16f;
			}
			
			ScoreManager.instance.CoinAdd(coinStar);
			
			int type =  PlayerPrefs.GetInt("Reward_CoinType");
			// This affects only the shown text. With Reward_CoinType 2 and coinStar 10 the text
			// reads "+20", and an unset key reads as 0, giving "+0".
			type *= coinStar;
			
			FloatingTextControl.instance.FloatingTextUp("+"+type.ToString());
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
		Move ();
	}
}
