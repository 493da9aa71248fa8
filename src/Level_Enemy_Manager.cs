/*
 * Each frame truncates ScoreManager's distance to an int and, when it equals one of the listed
 * milestones, turns on the matching spawner or the missile notice.
 */
using UnityEngine;

public class Level_Enemy_Manager : MonoBehaviour
{
	public static Level_Enemy_Manager instance;

	public int countScore;

	void Awake()
	{
		//singleton
		if (instance == null)
		{
			//instance init
			instance = this;
		}
	}

	//게임 거리에 따른 적 함수
	public void EnemyOn()
	{
		countScore = (int)ScoreManager.instance.distance;

		// Matching is exact, so a milestone is hit only if the distance spends a frame within that
		// whole number. The case repeats on every such frame, which just sets the flag again.
		switch (countScore)
		{
		case 2:
			SM_Item_Bullet.instance.spawnOnOff = true;
			break;
		case 100:
			SM_GreenMan_Enemy.instance.spawnOnOff = true;
			break;
		case 500:
			SM_Stone_Enemy.instance.spawnOnOff = true;
			break;
		case 2000:
			SM_OrangeMan_Enemy.instance.spawnOnOff = true;
			break;
		case 3000:
			NoticeManager.instance.Func_MissileNotice();
			break;
		case 4000:
			SM_ThreeLight_Enemy.instance.spawnOnOff = true;
			break;
		case 5000:
			SM_PencilMan_Enemy.instance.spawnOnOff = true;
			break;
		case 7000:
			SM_SpaceDebris_Enemy.instance.spawnOnOff = true;
			break;

		default:
			break;
		}
	}


	// Update is called once per frame
	void Update () 
	{
		EnemyOn ();
	}
}
