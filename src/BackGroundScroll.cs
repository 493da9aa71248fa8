/*
 * Scrolls the renderer's texture by advancing the material's vertical offset every frame, at a
 * rate scaled by the player's global speed.
 */
using UnityEngine;

public class BackGroundScroll : MonoBehaviour {

    Material selfMaterial;

    [SerializeField]
    public float scrollSpeed = 0.1f;


	// Use this for initialization
	void Start () {
        selfMaterial = GetComponent<Renderer>().material;

        // Inspector values outside 0.1 to 20 are pulled into that range once, at start.
        scrollSpeed = Mathf.Clamp(scrollSpeed, 0.1f, 20f);

    }

    public void scrollBackground()
    {
        float ySpeed = selfMaterial.mainTextureOffset.y + scrollSpeed * PlayerControl.instance.wholeSpeed * Time.deltaTime;

        Vector2 BackgroundOffset = new Vector2(0, ySpeed);
        selfMaterial.mainTextureOffset = BackgroundOffset;
        
    }

    // Update is called once per frame
    void Update () {
        scrollBackground();
    }
}
