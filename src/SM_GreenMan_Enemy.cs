/*
 * Spawns green-man enemies through OP_GreenMan_Enemy at a random one of value slots above the top
 * of the camera view, each time summed frame time passes delayTime while spawnOnOff is true.
 */
using UnityEngine;

public class SM_GreenMan_Enemy : MonoBehaviour {

    public static SM_GreenMan_Enemy instance;
    public float delayCheckTime;
    public float delayTime = 0.5f;
    public bool spawnOnOff = true;
    public int value = 10;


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

        // 값에 해당하는 몬스터 배열 생성 해준다.
        positions = new Vector3[value];

        // Slots are fixed world points computed once here, so a later camera move does not shift
        // them unless CreateEnemyPositions is called again.
        CreateEnemyPositions();
	}

    public void CreateEnemyPositions()
    {
        float posX = 0.0f;
        float posY = 1.2f;
        // Dividing by value + 1 leaves an equal margin at both edges: value 4 gives size 0.2 and
        // slots at x 0.2, 0.4, 0.6 and 0.8.
        float size = (1f / (value + 1));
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
            if (delayCheckTime > delayTime)
            {
                // 랜덤 숫자를 생성해서 , 앞서 만들어놓은 배열요소의 위치에 출현 시켜준다.
                int rdNum = Random.Range(0, positions.Length);
                OP_GreenMan_Enemy.instance.GetPool(positions[rdNum]);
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
