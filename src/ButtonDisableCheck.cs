using UnityEngine;
using UnityEngine.UI;

public class ButtonDisableCheck: MonoBehaviour
{
	public static ButtonDisableCheck instance;

	//UI앱 버튼 사용 불가 컨트롤
	public Button item02Button;
	public Button item03Button;
	public Button item04Button;

	public bool ButtonCheckReady;

	void Awake()
	{
		//singleton
		if (instance == null)
		{
			//instance init
			instance = this;
		}
	}

	// Use this for initialization
	void Start () 
	{

	}

	// Update is called once per frame
	void Update () 
	{

	}
}
