using UnityEngine;

public class PauseGame : MonoBehaviour
{
	public static PauseGame instance;

	public GameObject resumeGameButton;
	public GameObject pauseGameButton;

	void Awake()
	{
		//singleton
		if (instance == null)
		{
			//instance init
			instance = this;
		}
	}

	//====PAUSE GAME====
	public void PauseGameFunction()
	{
		resumeGameButton.SetActive (true);
		pauseGameButton.SetActive (false);

		//ANDROID CSHAPR MENU CHANGE	
		MenuControl_Play.instance.HW_Button_Menu_Toggle ();

	}

	//sub function - 게임 메뉴 버튼 포즈 함수
	public void PauseGameImageChange()
	{
		resumeGameButton.SetActive (true);
		pauseGameButton.SetActive (false);
	}

	//====RESUME GAME====
	public void ResumeGameFunction()
	{
		pauseGameButton.SetActive (true);
		resumeGameButton.SetActive (false);


		//ANDROID CSHAPR MENU CHANGE	
		MenuControl_Play.instance.HW_Button_Menu_Toggle ();

	}

	//sub function - 게임 메뉴 버튼 플레이 함수
	public void ResumeGameImageChange()
	{
		pauseGameButton.SetActive (true);
		resumeGameButton.SetActive (false);
	}
}
