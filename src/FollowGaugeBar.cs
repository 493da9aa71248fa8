/*
 * Pins a UI element to a world object: each frame it projects WorldObject's position to screen
 * pixels with maincamera, adds textVertical to x and textHeight to y, and moves its own transform
 * there. Start places it the same way once and activates GaugeFront.
 */
using UnityEngine;

public class FollowGaugeBar : MonoBehaviour
{

    public static FollowGaugeBar instance;

    public GameObject GaugeFront;
    public Camera maincamera;
    public GameObject WorldObject;
    public Vector3 screenPos;

    // Use this for initialization
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    public float textHeight;
    public float textVertical;


    void Start()
    {
        screenPos = maincamera.WorldToScreenPoint(WorldObject.transform.position);
        // Offsets are in screen pixels: a projected point (400, 300) with textVertical 10 and
        // textHeight 50 puts the element at (410, 350), keeping z.
        screenPos = new Vector3(screenPos.x+ textVertical, screenPos.y+ textHeight, screenPos.z);
        transform.position = screenPos;

        GaugeFront.gameObject.SetActive(true);
    }
    public void FollowWorldObject()
    {
        screenPos = maincamera.WorldToScreenPoint(WorldObject.transform.position);
        screenPos = new Vector3(screenPos.x + textVertical, screenPos.y + textHeight, screenPos.z);
        transform.position = screenPos;
    }
    // Update is called once per frame
    void Update()
    {
        FollowWorldObject();
    }
}
