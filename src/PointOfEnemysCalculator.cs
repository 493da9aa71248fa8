/*
 * Accumulates points from destroyed enemies. Each per-type method adds the point to its own
 * counter and to Point_EnemyTotal, then advances the stage gauge and reports a destroyed enemy to
 * GoogleLeaderAndAchivement. AddPoint_PointTotal adds to the total only, with no gauge step or
 * report. LevelManager reads Point_EnemyTotal each frame for its boss and stage-clear checks and
 * zeroes it on a clear, while the per-type counters keep growing.
 */
using UnityEngine;

//생성 된 모든 적 목록 및 점수 계산
public class PointOfEnemysCalculator : MonoBehaviour 
{
	//싱글톤 선언
	public static PointOfEnemysCalculator instance;

	//레벨 관리 script
	public float Point_EnemyTotal;

	//Stage에 위치한 모든 Enemy 합계 함수
	public float PointOfStone;
	/// <summary>
	/// Nothing in this class resets the per-type counters, so they hold sums for the lifetime of
	/// the object.
	/// </summary>
	public float PointOfGreenMan;
	public float PointOfOrangeMan;
	public float PointOfMissle;
	public float PointOfPencelMan;
	public float PointOfThreeLight;
	public float PointOfSpaceDebris;
	public float PointOfBoss01;
	public float PointOfBoss02;

	//기본 셋
	void Awake()
	{
		//singleton
		if (instance == null)
		{
			//instance init
			instance = this;
		}
	}

	//function main - level
	public void AddPoint_PointTotal(float point)
	{
		//합계
		Point_EnemyTotal += point;
	}

	//엔비에 따른 포인트 count 함수
	public void AddPoint_PointOfStone(float point)
	{
		//각 체공력 체크
		PointOfStone += point;

		//총 카운트
		Point_EnemyTotal += point;

		//Shooting Enemy Count
		Stage_Gauge.instance.stage_Gauge_Add ();

		// The gauge step and the report fire once per call, whatever the value: an enemy worth 3
		// points adds 3 to both totals but only one gauge step.
		GoogleLeaderAndAchivement.instance.FunDestroyEnemy();
	}

	public void AddPoint_PointOfGreenMan(float point)
	{
		PointOfGreenMan += point;
		Point_EnemyTotal += point;

		Stage_Gauge.instance.stage_Gauge_Add ();

		GoogleLeaderAndAchivement.instance.FunDestroyEnemy();
	}

	public void AddPoint_PointOfOrangeMan(float point)
	{
		PointOfOrangeMan += point;
		Point_EnemyTotal += point;

		Stage_Gauge.instance.stage_Gauge_Add ();

		GoogleLeaderAndAchivement.instance.FunDestroyEnemy();
	}
	public void AddPoint_PointOfMissle(float point)
	{
		PointOfMissle += point;
		Point_EnemyTotal += point;

		Stage_Gauge.instance.stage_Gauge_Add ();

		GoogleLeaderAndAchivement.instance.FunDestroyEnemy();
	}
	public void AddPoint_PointOfPencelMan(float point)
	{
		PointOfPencelMan += point;
		Point_EnemyTotal += point;

		Stage_Gauge.instance.stage_Gauge_Add ();

		GoogleLeaderAndAchivement.instance.FunDestroyEnemy();
	}
	public void AddPoint_PointOfThreeLight(float point)
	{
		PointOfThreeLight += point;
		Point_EnemyTotal += point;

		Stage_Gauge.instance.stage_Gauge_Add ();

		GoogleLeaderAndAchivement.instance.FunDestroyEnemy();
	}
	public void AddPoint_PointOfSpaceDebris(float point)
	{
		PointOfSpaceDebris += point;
		Point_EnemyTotal += point;

		Stage_Gauge.instance.stage_Gauge_Add ();

		GoogleLeaderAndAchivement.instance.FunDestroyEnemy();
	}

	///////// boss
	public void AddPoint_PointOfBoss01(float point)
	{
		PointOfBoss01 += point;
		// Boss points also feed Point_EnemyTotal, so they move the total toward LevelManager's
		// boss cases and stage-clear threshold like any other enemy.
		Point_EnemyTotal += point;

		Stage_Gauge.instance.stage_Gauge_Add ();

		GoogleLeaderAndAchivement.instance.FunDestroyEnemy();
	}
	public void AddPoint_PointOfBoss02(float point)
	{
		PointOfBoss02 += point;
		Point_EnemyTotal += point;

		Stage_Gauge.instance.stage_Gauge_Add ();

		GoogleLeaderAndAchivement.instance.FunDestroyEnemy();
	}







}
