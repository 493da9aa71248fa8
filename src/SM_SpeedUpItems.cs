/*
 * Feeds speed-up items into play. Update calls SpawnItems each frame, and once the frame-time
 * counter exceeds delayTime it requests an item from the OP_SpeedUP_Items pool at a random one of
 * value points spread across a row above the camera view.
 */
using UnityEngine;

public class SM_SpeedUpItems : MonoBehaviour
{
    public static SM_SpeedUpItems instance;
    public float delayCheckTime;
    public float delayTime = 0.5f;
    public int value = 10;
    public bool spawnOnOff = true;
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
        // Viewport y of 1.2 is beyond the top edge at 1, so items appear off screen.
        float y = 1.2f;

        float size = 1.0f / (value + 1);

        for (int i = 0; i < positions.Length; i++)
        {
            x = size + size * i;

            Vector3 viewportPos = new Vector3(x, y, 0.0f);
            Vector3 spawnPos = Camera.main.ViewportToWorldPoint(viewportPos);
            // Depth is forced to zero so spawns share the 2D gameplay plane.
            spawnPos.z = 0.0f;
            positions[i] = spawnPos;
        }
    }

    public void SpawnItems()
    {
        if (spawnOnOff == true)
        {
            if (delayCheckTime > delayTime)
            {
                int index = Random.Range(0, positions.Length);
                OP_SpeedUP_Items.instance.GetPool(positions[index]);
                delayCheckTime = 0.0f;
            }
            delayCheckTime += Time.deltaTime;
        }

    }
    void Update()
    {
        SpawnItems();
    }
}
