/*
 * Spawns a pooled object from Objpool_Manager every frame once the summed frame time passes
 * delayTime, at one of ten slots just above the top of the camera view; Start builds the slots
 * from Camera.main before any Update uses them.
 */
using UnityEngine;

public class Item_SpawnManager : MonoBehaviour {

    public static Item_SpawnManager instance;
    public float delayCheckTime;

    // 인스펙터창에서 건드려준다.
    public float delayTime = 0.5f;
    public bool spawnOnOff = true;

    Vector3[] positions = new Vector3[10];

    void Awake()
    {
        if(instance == null)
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
            // Slot i gets viewport x = (i + 1) / 11, e.g. 1/11 to 10/11 for i 0 to 9, evenly
            // spaced; y 1.2 lies above the top edge of the view.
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
