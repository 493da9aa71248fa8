using UnityEngine;

public class HWmanager : MonoBehaviour
{
	public static HWmanager instance;

	//use exit 00
	public int SceneNumber;

	//use exit 01
	public GameObject menu;

	//use shortcut menu
	public bool isShowing;

	//일시정지 옵션
	public int isTimeScale;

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
		//nomal 01
		menu.SetActive (isShowing);


	}


	//function footer
	public void menu_off()
	{
		isShowing = !isShowing;

		menu.SetActive (isShowing);

		if (isShowing) {
			Time.timeScale = 0;
			PlayerControl.instance.activePlayer = false;

		} else {
			Time.timeScale = 1;
			PlayerControl.instance.activePlayer = true;
		}


	}

	//어플리 종료
	public void application_Quit()
	{
		Application.Quit ();
	}


	//************ HW ANDROID MENU BUTTON CHECKER ************
	public void HWButtonCheck_Android()
	{
		if (Application.platform == RuntimePlatform.Android) {

			if (Input.GetKeyDown (KeyCode.Home) || 
			    Input.GetKeyDown (KeyCode.Escape) || 
			    Input.GetKeyDown (KeyCode.Menu)) 
			{
				//* Caution * Input.GetKey() is wrong
				menu_off ();
			}
		}
	}

	// Update is called once per frame
	void Update ()
	{
		//HW ANDROID MENU
		HWButtonCheck_Android ();

		//PC CHECK
		if (Input.GetKeyDown (KeyCode.A)) 
		{
			//* Caution * Input.GetKey() is wrong
			menu_off ();
		}
	}
}
