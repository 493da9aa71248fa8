/*
 * Each frame, when coincheckOnOff is set, reads the star-coin count from ScoreManager and turns on
 * one spawner, or starts the missile notice, depending on which coin band the count lies in. This
 * code only ever sets spawn flags to true, so a spawner stays enabled after the count leaves its
 * band.
 */
using UnityEngine;

public class Enemy_Checking : MonoBehaviour 
{
	public static Enemy_Checking instance;

	//inspactor on of.
	public bool coincheckOnOff = true;

	void Awake()
	{
		//singleton
		if (instance == null)
		{
			//instance init
			instance = this;
		}
	}


	// Use this for initialization
	void Start () 
	{
		
	}

	/// <summary>
	/// Both bounds of every band are exclusive, so a count of exactly 100, 250, 290, 350 or 450
	/// matches no branch; with 120 coins the second branch sets the green-man flag.
	/// </summary>
	void Current_Coin_Check()
	{
		//all cehck
		if (coincheckOnOff) 
		{
			//coin 0 ~ 100
			if (ScoreManager.instance.currentStarCoin > 0 && ScoreManager.instance.currentStarCoin < 100) 
			{
				SM_Item_Bullet.instance.spawnOnOff = true;
			//coin 100 ~ 250
			} 
			else if (ScoreManager.instance.currentStarCoin > 100 && ScoreManager.instance.currentStarCoin < 250) 
			{
				SM_GreenMan_Enemy.instance.spawnOnOff = true;
			//coin 250 ~ 290
			} 
			else if (ScoreManager.instance.currentStarCoin > 250 && ScoreManager.instance.currentStarCoin < 290) 
			{
				SM_Stone_Enemy.instance.spawnOnOff = true;
			//coin 290 ~ 350
			} 
			else if (ScoreManager.instance.currentStarCoin > 290 && ScoreManager.instance.currentStarCoin < 350) 
			{

			//coin 350 ~ 450
			}
			else if(ScoreManager.instance.currentStarCoin > 350 && ScoreManager.instance.currentStarCoin < 450)
			{
				SM_OrangeMan_Enemy.instance.spawnOnOff = true;
			
			
			//coin 600 ~ 640
			}
			else if(ScoreManager.instance.currentStarCoin > 600 && ScoreManager.instance.currentStarCoin < 640)
			{
				// This runs every frame while coins are above 600 and below 640, but NoticeManager
				// starts its warning only while its CheckMissileWarning flag is set, and clears
				// that flag when it starts.
				NoticeManager.instance.Func_MissileNotice ();
			}


		}


	}
		
	// Update is called once per frame
	void Update () 
	{
		Current_Coin_Check ();
	
	}
}
