/*
 * Every delayTime seconds while spawnOnOff is true, asks the OP_SpaceDebris_Enemy pool for an
 * object at one of value evenly spaced points in a row above the top of the camera view. Start
 * rebuilds the point array from value, and only the first instance to wake becomes the static
 * instance.
 */
using UnityEngine;

public class SM_SpaceDebris_Enemy : MonoBehaviour
{
    public static SM_SpaceDebris_Enemy instance;
    public float delayCheckTime;
    public float delayTime = 0.5f;
    public bool spawnOnOff = true;
    public int value = 10;
    Vector3[] positions = new Vector3[10];
  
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

        // With value 10, size is 1/11, so x runs from about 0.09 to 0.91 and leaves a gap at both
        // screen edges.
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
            if (delayCheckTime > delayTime)
            {
                // The upper bound is exclusive, so any point can be picked.
                int index = Random.Range(0, positions.Length);
                OP_SpaceDebris_Enemy.instance.GetPool(positions[index]);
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
