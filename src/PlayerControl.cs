using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayerControl : MonoBehaviour {

    public static PlayerControl instance;

    // 플레이어스크립트에 해당 이미지 오브젝트를 넣어주고나서 화면에 이미지 표시를 안하면.
    // actice 를 확인해준다.
    public GameObject CoworkerLeft;
    public GameObject CoworkerRight;
    public GameObject RetryPanel;
    public GameObject shield; // 보호막
    public int bulletType = 0;
    public Text PlayerGaugear;

    private Vector3 pos;
    public Vector3 orizinalPos;
    // 딜레이체크 , 딜레이타임은 float 사용
    public float delayCheckTime;

    public bool canPlayerShoot = false;

    public float wholeSpeed = 1.0f;
    public float playerSpeed = 0.23f;
    public float delayTime = 0.5f;
    /// <summary>
    /// 플레이어가 활성화 되어 있는지 아닌지...
    /// </summary>
    public bool activePlayer = true;

    /// <summary>
    /// 플레이어의 체력
    /// </summary>
    public int healthPoint = 1;




    /// <summary>
    /// 플레이어의 레벨
    /// </summary>
    public int playerLevel = 1;


    void Awake()
    {
        if(instance == null)
        {
            instance = this;
        }
        orizinalPos = this.transform.position;
    }
	// Use this for initialization
	void Start () {

        if (!PlayerPrefs.HasKey("BulletType"))
        {
            PlayerPrefs.SetInt("BulletType", 0);
        }
        bulletType = PlayerPrefs.GetInt("BulletType");
    }
	

    /// <summary>
    /// 플레이어를 게임에 재등장 시켜준다.
    /// </summary>
    public void startPlayer()
    {
        activePlayer = true;

        //ScoreManager 스크립트에서 현재거리 체크 bool formula 활성화 시키고 씬을 다시 로딩
        ScoreManager.instance.distanceCheck = true;

        SceneManager.LoadScene(1);
    }

    /// <summary>
    /// 플레이어를 없앤다.
    /// </summary>
    public void killPlayer()
    {
        activePlayer = false;

        OP_Explosion_Normal.instance.GetPool(this.transform.position);
        SoundManager_ExitSpace2016.instance.explosion_Enemy002_PlaySound();

        // cointype 값을 1로 초기화 . 광고보기를 다시 할 수 있다. 광고보고 보상받기 타입값
        PlayerPrefs.SetInt("Reward_CoinType", 1);
        PlayerPrefs.SetFloat("Reward_Bullet_Time", 0);

        RetryPanel.SetActive(true);

        // 게임오버 시 , 거리와 스테이지이력을 저장해준다. 
        ScoreManager.instance.CurrentDistanceAdd();
        ScoreManager.instance.CurrentStage();
        ScoreManager.instance.SaveBestScore();
        ScoreManager.instance.SaveBestStage();
        ScoreManager.instance.SaveCoin();
        GoogleServices.instance.LeaderBoard_HIGH_SCORE();
        GoogleServices.instance.LeaderBoard_HIGH_STAGE();
        GoogleLeaderAndAchivement.instance.ClearStageAchiveMent();
        GoogleLeaderAndAchivement.instance.DestroyEnemyAchiveMent();
        GoogleLeaderAndAchivement.instance.ClearStageHistoryAchiveMent();
        GoogleLeaderAndAchivement.instance.BombCountAchiveMent();


        PlayerPrefs.SetInt("BulletType", 0);
        GaugeBarOnOff.instance.OffGaugeBar();
        ScoreManager.instance.distanceCheck = false;

        this.gameObject.SetActive(false);
    }

    //터치 슈팅 부분 함수.
    public IEnumerator BulletOn()
    {
        // 저장된 발사 시간에 보상 아이템 시간을 더한 만큼 총알을 발사할 수 있다.
        float Reward_BulletTime = PlayerPrefs.GetFloat("Reward_Bullet_Time");

        canPlayerShoot = true;
        yield return new WaitForSeconds(PlayerPrefs.GetFloat("BulletShutTime") + Reward_BulletTime);
        canPlayerShoot = false;
    }

    // 플레이어가 적과 충돌했을떄 함수.
    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.tag == "enemy")
        {
            killPlayer();
        }
    }

    private void movePlayer()
    {
        if(activePlayer == true)  // 활성화 일떄만 움직일수 있다.
        {
            Vector3 viewPort = Camera.main.WorldToViewportPoint(this.transform.position);

            viewPort.x = Mathf.Clamp(viewPort.x, 0.05f, 0.95f);
            viewPort.y = Mathf.Clamp(viewPort.y, 0.05f, 0.6f);

            Vector3 worldPosition = Camera.main.ViewportToWorldPoint(viewPort);
            this.transform.position = worldPosition;

            worldPosition.z = 0;
        }
    } // 플레이어 이동 함수.

    public void BombItemUse()
    {
        // bomb 아이템이 값이 있을 경우에는 터치하면 일단 값이 하나 감소한다(-1) 후에 사용..
        int myItem = PlayerPrefs.GetInt("item03(Bomb)has_value");

        // 현재 소유하고 있는 수량이 0보다 크고 배틀 중일때만 사용할 수 있다.
        if (myItem > 0 && activePlayer == true)
        {
            // 하나 줄여 주고..
            myItem -= 1;

            // 폭탄을 정해진 위치에서 출현 시켜준다.
            Vector3 Objpost = new Vector3(0.0f, -0.5f, 0.0f);
            int rdNum = Random.Range(1, 3);

            if(rdNum == 1)
            {
                OP_Bullet_Bomb01.instance.GetPool(Objpost);
            } else
            {
                OP_Bullet_Bomb02.instance.GetPool(Objpost);
            }

            // 줄인 수량을 키로 저장해준다.
            PlayerPrefs.SetInt("item03(Bomb)has_value", myItem);

            // ScoreManager 스크립트에서 텍스트 updata 해준다..
            ScoreManager.instance.Bm_Item03_BombCount();

            // 붐버튼 사운드를 재생해준다.
            SoundManager_ExitSpace2016.instance.AdsRewardCompleted_PlaySound();

            // 게이지 기능 업적 달성....
            GoogleLeaderAndAchivement.instance.FunBombCount();
        }
        else
        {
            // ScoreManager 스크립트에서 TextColorChange 코루틴 함수 실행...
            ScoreManager.instance.StartCoroutine("ScoreManager_YourStarTextColorChange");
        }
    }



    public void shootingBullet()
    {
        // 코루틴 쓰지 않아도된다. Update랑 상관없다. 따로 실행 되므로.
        if (canPlayerShoot == true && activePlayer == true)  // 활성화 일떄만 조작할수 있다.
        {
            if (delayTime < delayCheckTime)
            {
                // member variable (멤버 변수 bulletType이 0이면 총알타입 1 , bulletType 이 1이면 총알 타입 2 . 결론 2개의 총알무기가 있다.)
                if (bulletType == 0)
                {
                    OP_Bullet_Lazor.instance.GetPool(transform.position);
                    SoundManager_ExitSpace2016.instance.FireBullet01_PlaySound();
                } // 총알 타입 2
                else if (bulletType == 1)
                {
                    OP_Bullet_Power.instance.GetPool(transform.position);
                    SoundManager_ExitSpace2016.instance.FireBullet02_PlaySound();
                }


                // 총알 한번 발사하고 , 딜레이 체크시간 0으로 설정해줘서 delayTime 만큼 지연시켜 다시 발사해준다.
                delayCheckTime = 0;
            }
            // 딜레이체크 에서 시간 체크중 시간초를 업데이트 해준다.(한 프레임 업데이트 실행할 때까지의 초단위)
            delayCheckTime += Time.deltaTime;
        }
    } // 총알 발사 함수.

    public void SpeedControl()
    {
        if (wholeSpeed < 0.2f)
        {
            wholeSpeed = 0.5f;
        }
        else if (wholeSpeed > 4.5f)
        {
            wholeSpeed = 4.50f;
        }
    }
	// Update is called once per frame
	void Update () {
        movePlayer(); // 상하좌우 이동 함수.
        shootingBullet();

        SpeedControl();
    }
}
