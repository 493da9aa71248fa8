using UnityEngine;

//보상형 출력 Notice manager
public class Reward_Manager : MonoBehaviour 
{
	public static Reward_Manager instance;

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
		PlayerPrefs.SetInt ("Reward_CoinType", 1);
		PlayerPrefs.SetFloat ("Reward_Bullet_Time", 0f);
	

	}

	//////// 코인 획득 량///////
	//Normal
	public void Reward_CoinType_Normal()
	{
		PlayerPrefs.SetInt ("Reward_CoinType", 1);

	}

	//X2
	public void Reward_CoinType_X2()
	{
		PlayerPrefs.SetInt ("Reward_CoinType", 2);
	}
		

	/////// 총알 데미지 추가///////
	public void Reward_BulletTime()
	{
		PlayerPrefs.SetFloat ("Reward_Bullet_Time", 3f);
	}


	
	// Update is called once per frame
	void Update () 
	{
	}
}
