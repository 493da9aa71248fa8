/*
 * Spawns stone enemies from the Objpool_Manager pool, which reuses the first inactive pooled copy
 * or instantiates a new one, at random slots above the camera view each time summed frame time
 * passes delayTime.
 */
using UnityEngine;

public class SM_Enemy_Stone : MonoBehaviour {

 
    public static SM_Enemy_Stone instance;
    public float delayCheckTime;
    public float delayTime = 0.5f;
    public bool spawnOnOff = true;

    Vector3[] positions = new Vector3[10];

    // singleton pattern 
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    // Use this for initialization
    void Start () {
        CreateEnemyPositions();
	}

    public void CreateEnemyPositions()
    {
        float posX = 0.0f;
        float posY = 1.2f;
        float size = (1f / 11f);
        for(int i = 0; i < positions.Length; i++)
        {
            posX = size + (size * i);

            Vector3 viewportPos = new Vector3(posX, posY, 0);
            Vector3 spawnPos = Camera.main.ViewportToWorldPoint(viewportPos);
            spawnPos.z = 0;
            positions[i] = spawnPos;
        }
    }
    public void SpawnEnemys()
    {
        if (spawnOnOff == true)
        {
            // The check comes before the add, so with delayTime 0.5 and 0.03 s frames the counter
            // reads 0.48 and then 0.51, and the spawn fires on the 0.51 check.
            if (delayCheckTime > delayTime)
            {
                // 0~9까지의 랜덤 숫자를 생성해서 , 앞서 만들어놓은 배열요소의 위치에 출현 시켜준다.
                int rdNum = Random.Range(0, positions.Length);
                Objpool_Manager.instance.GetPool(positions[rdNum]);
                delayCheckTime = 0;
            }
            delayCheckTime += Time.deltaTime;
        }
    }

    // Update is called once per frame
    void Update () {
        SpawnEnemys();
    }
}
