/*
 * Shows a short label above a world object and lets it drift up the screen. The label is placed at
 * the object's screen position plus textHeight, rises each frame for textUpTimeCheck seconds, then
 * hides and resets. FloatingTextUp sets the text and reactivates the object, which restarts the
 * rise.
 */
using UnityEngine;
using UnityEngine.UI;

//각종 라벨 출력 관리 FloatingTextControl
public class FloatingTextControl : MonoBehaviour 
{
	//싱글톤
	public static FloatingTextControl instance;

	public Text thisText;

	public Camera maincamera;
	public GameObject WorldObject;

	public Vector3 screenPos;
	public float PositionY;

	public float AddVelocity = 0.15f;
	public float textHeight = 10f;

	public float textUp;
	public float textUpTimeCheck = 0.8f;

	void Awake()
	{
		//singleton
		if (instance == null)
		{
			//instance init
			instance = this;
		}

	}

	void Start () 
	{
		screenPos = maincamera.WorldToScreenPoint (WorldObject.transform.position);
		screenPos = new Vector3 (screenPos.x, screenPos.y + textHeight, screenPos.z);
		this.transform.position = screenPos;
	}

	//SUB function - 텍스트 초기화
	public void FloatingTextUp(string text)
	{
		// textUp is not reset here, so a call during a rise only gets whatever time is left of
		// that rise.
		this.thisText.text = text;

		//초기화
		screenPos = maincamera.WorldToScreenPoint (WorldObject.transform.position);
		screenPos = new Vector3 (screenPos.x, screenPos.y + textHeight, screenPos.z);
		this.transform.position = screenPos;

		//active on.
		this.gameObject.SetActive (true);
	}

	void Update () 
	{
		//랜더링 상승 -> Y축
		if (textUp < textUpTimeCheck) 
		{
			textUp += Time.deltaTime;
			// Each frame adds the accumulated time plus AddVelocity, so the rise speeds up; at
			// textUp 0.1 one frame adds 0.25 pixels.
			PositionY = screenPos.y + textUp + AddVelocity;
			screenPos = new Vector3 (screenPos.x, PositionY, screenPos.z);

			this.transform.position = screenPos;
		} 
		//랜더링 끝 및 게임 텍스트 초기화
		else 
		{
			//비활성화
			this.gameObject.SetActive (false);

			//초기화
			screenPos = maincamera.WorldToScreenPoint (WorldObject.transform.position);
			// This reset leaves out textHeight, but FloatingTextUp adds it back before the label
			// is shown again.
			this.transform.position = screenPos;
			textUp = 0f;
		}
	}
}
