/*
 * Spawns bonus stars through OP_Bonus_Star at random slots above the camera view on a delayTime
 * timer; spawnOnOff starts false, so nothing appears until other code turns it on.
 */
using UnityEngine;

public class SM_Bonus_Star : MonoBehaviour {

    public static SM_Bonus_Star instance;
    public float delayCheckTime;
    public bool spawnOnOff = false;
    public float delayTime = 0.2f;
    public int value = 10;

    Vector3[] positions = new Vector3[7];

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    // Use this for initialization
    void Start () {
        // Replaces the seven-slot default so the slot count matches value, and must run before
        // CreateEnemyPositions, which loops over positions.Length.
        positions = new Vector3[value];
        CreateEnemyPositions();
    }

    public void CreateEnemyPositions()
    {
        float posX = 0.0f;
        float posY = 1.2f;
        float size = (1f / (value + 1));
        for (int i = 0; i < positions.Length; i++)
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
                // Random.Range with ints excludes the upper bound, so rdNum is 0 to value - 1.
                int rdNum = Random.Range(0, positions.Length);
                OP_Bonus_Star.instance.GetPool(positions[rdNum]);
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
