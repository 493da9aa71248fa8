/*
 * Blinks a missile warning and then enables missile spawning.
 */
using UnityEngine;
using System.Collections;

public class NoticeManager : MonoBehaviour 
{
	public static NoticeManager instance;

	public GameObject MissileWarning;

	public bool CheckMissileWarning;

	void Awake()
	{
		//singleton
		if (instance == null)
		{
			//instance init
			instance = this;
		}
	}


	/// <summary>
	/// The first call while CheckMissileWarning is true clears it and starts the warning; later
	/// calls return at once, so repeated per-frame calls run it only once.
	/// </summary>
	public void Func_MissileNotice()
	{
		if (CheckMissileWarning) 
		{
			CheckMissileWarning = ! CheckMissileWarning;
			StartCoroutine ("Co_MissileNotice");
		} 
		else 
		{
			return;
		}
	}

	/// <summary>
	/// Blinks three times, half a second off and then half a second on, about three seconds in all,
	/// before setting the missile spawner flag.
	/// </summary>
	public IEnumerator Co_MissileNotice()
	{
		int count = 0;

		while (count < 3) 
		{
			yield return new WaitForSeconds (0.5f);
			MissileWarning.SetActive (true);
			yield return new WaitForSeconds (0.5f);
			MissileWarning.SetActive (false);
			count++;
		}

		count = 0;
		SM_Missile_Enemy.instance.spawnOnOff = true;


	}

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
