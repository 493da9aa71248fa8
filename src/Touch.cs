using UnityEngine;

public class Touch : MonoBehaviour
{
    Vector3 target;
    public float speed = 7.3f;
    // Use this for initialization
    void Start()
    {
        target = transform.position;
    }

    void Update()
    {
        if (Input.touchCount > 0)
        {
            // The target changes only while the finger drags, so a plain tap leaves the ship
            // heading to the last target.
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                target = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                // Only x and y come from the touch; z is kept from the ship.
                target.z = transform.position.z;
            }
        }

        // 타겟 위치를 향해서 스피드 만큼 이동하라. 
        transform.position = Vector3.MoveTowards(transform.position,
            new Vector3(target.x, target.y + 0.18f, 0), speed * Time.deltaTime);

        // 이동시 제한거리를 둔다. 범위 구하기 
        // viewPort 좌표 획득 
        Vector3 viewPort = Camera.main.WorldToViewportPoint(transform.position);

        // viewPort 좌표 조정 
        viewPort.x = Mathf.Clamp(viewPort.x, 0.05f, 0.95f);
        // Keeps the ship within 5% of the side edges, above the bottom 5% and in the lower 60% of
        // the screen.
        viewPort.y = Mathf.Clamp(viewPort.y, 0.05f, 0.6f);

        // world 좌표 변환
        Vector3 worldPosition = Camera.main.ViewportToWorldPoint(viewPort);
        transform.position = worldPosition;
        worldPosition.z = 0;
    }
}
