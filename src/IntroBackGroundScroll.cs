using UnityEngine;

public class IntroBackGroundScroll : MonoBehaviour 
{
	private Material selfMaterial;
	public float scrollSpeed = 1f;

	void Start () 
	{
		selfMaterial = GetComponent<Renderer> ().material;
		scrollSpeed = Mathf.Clamp (scrollSpeed, 0.1f, 20f);

	}
	public void scrollBackground ()
	{
		//속도 증가 값 대입
		float offset = selfMaterial.mainTextureOffset.y + scrollSpeed * Time.deltaTime;

		//Texture의 offset 값 대입
		Vector2 walloffset = new Vector2 (0f, offset);

		//Material Offset값 재 대입
		selfMaterial.mainTextureOffset = walloffset;
	
	}

	// Update is called once per frame
	void Update ()
	{
		scrollBackground ();

	}
}
