/*
 * Spawns a speed-down item from the OP_SpeedDown_Items pool once the frame-time counter passes
 * delayTime, at a random point in an evenly spaced row drawn above the visible screen. Points are
 * computed once in Start, which needs a main camera; later changes to value need another
 * CreateEnemyPositions call.
 */
using UnityEngine;

public class SM_SpeedDownItems : MonoBehaviour
{
    public static SM_SpeedDownItems instance;
    public float delayCheckTime;
    public float delayTime = 0.5f;
    public int value = 10;
    public bool spawnOnOff = true;
    Vector3[] positions = new Vector3[13];
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    void Start()
    {
        positions = new Vector3[value];
        CreateEnemyPositions();
    }
    public void CreateEnemyPositions()
    {
        float x = 0.0f;
        float y = 1.2f;

        // Spacing comes from value while the count comes from positions.Length; these match only
        // after Start resizes the array.
        float size = 1.0f / (value + 1);

        for (int i = 0; i < positions.Length; i++)
        {
            x = size + size * i;

            Vector3 viewportPos = new Vector3(x, y, 0.0f);
            Vector3 spawnPos = Camera.main.ViewportToWorldPoint(viewportPos);
            spawnPos.z = 0.0f;
            positions[i] = spawnPos;
        }
    }

    public void SpawnEnemys()
    {
        if (spawnOnOff == true)
        {
            // The counter is reset to zero before this frame's time is added, so spawns come
            // roughly one per delayTime.
            if (delayCheckTime > delayTime)
            {
                int index = Random.Range(0, positions.Length);
                OP_SpeedDown_Items.instance.GetPool(positions[index]);
                delayCheckTime = 0.0f;
            }
            delayCheckTime += Time.deltaTime;
        }

    }
    void Update()
    {
        SpawnEnemys();
    }
}
