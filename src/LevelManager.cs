using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour
{
	public static LevelManager instance;

	public int StageNumber;
	public Text HUD_TopBarStageNumber;
	public GameObject HUD_OBJ_StageNumber;
	public int EnemyPoint;

	//enemy spawn check
	public float isLevelCheckPoint;
	public float isEnemyPoint;
	public bool UpdateStageCheck;

	public bool LevelClearCheck;

	public Text HUD_Middle_EnemyPoint;


	void Awake()
	{
		//싱글톤 선언
		if (instance == null) 
		{
			//instance 초기화
			instance = this;
		}
	}

	void Start ()
	{

		//저장번호값에서 에러인경우 스테이지 초기화
		if (!PlayerPrefs.HasKey ("StageNumber")) 
		{
			PlayerPrefs.SetInt ("StageNumber", 1);
		}

		//value init
		StageNumber = 1;

		HUD_TopBarStageNumber.text = "STAGE " + string.Format ("{0:#,##0}" , StageNumber);
	}

	//StageNumber Value 조정 함수
	public void UpdateStageNumber(int number)
	{
		if (UpdateStageCheck)
		{
			StageNumber += number;
			HUD_TopBarStageNumber.text ="STAGE " + string.Format ("{0:#,##0}" , StageNumber);
		}
	}

	//텍스트 색 변경 함수
	public IEnumerator HUD_TopBarStageNumberColorChange()
	{
		int repeat = 0;

		while(repeat < 3)
		{
			yield return new WaitForSeconds (0.2f);
			HUD_TopBarStageNumber.color = Color.green;
			yield return new WaitForSeconds (0.2f);
			HUD_TopBarStageNumber.color = Color.white;
			repeat ++;
		}
	}

	//레벨 체크 함수
	public void LevelChecker()
	{
		//# 1.게임 전체 적 누적 제거 값을 변수에 대입
		isEnemyPoint = PointOfEnemysCalculator.instance.Point_EnemyTotal;

		HUD_Middle_EnemyPoint.text = string.Format ("{0:#,###0}" , isEnemyPoint ) + "/" + string.Format ("{0:#,###0}" , isLevelCheckPoint );

		//stage clear
		if(isEnemyPoint + 1 > isLevelCheckPoint)
		{
			//初期化
			PointOfEnemysCalculator.instance.Point_EnemyTotal = 0f;

			//Google Play Game Achivement and Leaderboard
			GoogleLeaderAndAchivement.instance.FunClearStage();

			isEnemyPoint = 0f;
			UpdateStageNumber (1);

			StartCoroutine ("HUD_TopBarStageNumberColorChange");

			FloatingTextControl.instance.FloatingTextUp ("Stage Clear!");
		
		}
	}

	//보스 호출 check 함수
	public void BossControl()
	{
		EnemyPoint = (int)PointOfEnemysCalculator.instance.Point_EnemyTotal;

		switch (EnemyPoint) 
		{
		case 7:
			BossMangerStart.instance.ReStartBoss01 ();
			break;
		case 8:
			BossMangerStart.instance.boss01Flag = true;
			break;

		case 14:
			BossMangerStart.instance.ReStartBoss02();
			break;
		case 15:
			BossMangerStart.instance.boss02Flag = true;
			break;

		default:
			break;
		}
	
		//Level UP.
		UpdateStageCheck = true;
	}



	public IEnumerator ClearStage()
	{
		if(LevelClearCheck)
		{
			//# 1.게임 전체 적 누적 제거 값을 변수에 대입
			PointOfEnemysCalculator.instance.Point_EnemyTotal = 0f;

			LevelClearCheck = !LevelClearCheck;

			UpdateStageNumber (1);

			Vector3 pos = new Vector3 (0 , -0.5f, 0f);
			OP_Bullet_Bomb01.instance.GetPool (pos);

			//duplicate
			int count = 0;
			while(count < 5)
			{
				yield return new WaitForSeconds (0.25f);
				FloatingTextControl.instance.FloatingTextUp ("+Stage Clear!");
				count++;

			}
			count = 0;
		}//if end.
	}




	// Update is called once per frame
	void Update ()
	{
		BossControl ();
		LevelChecker ();
	}
}
