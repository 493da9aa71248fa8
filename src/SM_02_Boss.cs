using UnityEngine;

public class SM_02_Boss : MonoBehaviour {

    public static SM_02_Boss instance;
    public float delayCheckTime;
    public float delayTime = 3f;

    public bool spawnOnOff = true;


    // Use this for initialization
    void Start () {
    }


    public void SpawnEnemys()
    {
        if (spawnOnOff == true)
        {
            if (delayTime < delayCheckTime)
            {
                delayCheckTime = 0;

                // OP_02_Boss offpool 에서 충돌 범위의 위치에 출현 시켜준다.
                OP_02_Boss.instance.GetPool(this.transform.position);

                // 적의 총알 발사사운드 재생
                SoundManager_ExitSpace2016.instance.EnemyFireABullet_PlaySound();
            }
            delayCheckTime += Time.deltaTime;
        }
    }

    // Update is called once per frame
    void Update () {
        SpawnEnemys();
    }
}
