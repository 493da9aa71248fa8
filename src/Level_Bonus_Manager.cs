/*
 * Once the run distance passes eventTimeDelay, counts frames in eventValue. When that count also
 * passes eventTimeDelay, it starts a bonus-star spawn and raises the threshold by a factor of 1.6.
 */
using UnityEngine;
using System.Collections;

public class Level_Bonus_Manager : MonoBehaviour
{
	public static Level_Bonus_Manager instance;

	public float eventValue;
	public bool spawnOnOff;
	public float eventTimeDelay = 500f;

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

	public void BonusStar()
	{
		float distance = ScoreManager.instance.distance;

		if (distance > eventTimeDelay)
		{
			eventValue++;
		}

		// With the default of 500, the trigger fires 501 frames after distance exceeds 500. The
		// next threshold is 800, so both distance and the frame count must then exceed 800.
		if (eventValue > eventTimeDelay)
		{
			StartCoroutine ("StarBonusDistanceCheck");
			eventValue = 0;
			eventTimeDelay *= 1.6f;
		}
	}


	//star 
	public IEnumerator StarBonusDistanceCheck()
	{
		//switch
		//4 seconds
		if (spawnOnOff) 
		{
			// Stars spawn for four seconds, and only if this manager's own spawnOnOff is set.
			SM_Bonus_Star.instance.spawnOnOff = true;
			yield return new WaitForSeconds(4f);
			SM_Bonus_Star.instance.spawnOnOff = false;

		}
	}

	//star 
	public IEnumerator StarBonus()
	{
		//5 seconds
		SM_Bonus_Star.instance.spawnOnOff = true;
		yield return new WaitForSeconds(5f);
		SM_Bonus_Star.instance.spawnOnOff = false;
	}

	// Update is called once per frame
	void Update () 
	{
	
		BonusStar ();
	}
}
