/*
 * Handles the Android home, back and menu keys and the pause menu in play. At layer 0 a press
 * toggles the pause menu, which freezes Time.timeScale, disables player control and swaps the
 * pause and resume buttons through PauseGame. At layer 1 a press closes the sub-menu. SceneMove
 * restores normal time before loading SceneNumber.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuControl_Play : MonoBehaviour
{
	public static MenuControl_Play instance;

	public GameObject Defalut_HW_Menu;

	public GameObject Menu1_Layer01;
	public int MenuLayerCheck;

	public bool Defalut_HW_Menu_Toggle;

	//exit로 보낼 씬 넘버
	public int SceneNumber;

	void Awake()
	{
		//singleton
		if (instance == null)
		{
			//instance init
			instance = this;
		}
	}

	public void menuCheckFunction()
	{
		if (Application.platform == RuntimePlatform.Android) {

			if (Input.GetKeyDown (KeyCode.Home) || 
				Input.GetKeyDown (KeyCode.Escape) || 
				Input.GetKeyDown (KeyCode.Menu)) {
				//* Caution * Input.GetKey() is wrong

				if (MenuLayerCheck == 0) 
				{
					HW_Button_Menu_Toggle ();
				}
				else if(MenuLayerCheck == 1)
				{
					// Closing layer 1 leaves Defalut_HW_Menu_Toggle and timeScale as they are.
					MenuClose_01 ();
				}


			}
		}



	}

	public void HW_Button_Menu_Toggle()
	{
		Defalut_HW_Menu_Toggle = !Defalut_HW_Menu_Toggle;

		Defalut_HW_Menu.SetActive (Defalut_HW_Menu_Toggle);

		//sound
		SoundManager_ExitSpace2016.instance.Click_PlaySound();

		// A timeScale of 0 halts WaitForSeconds coroutines and deltaTime-driven movement until the
		// toggle sets it back to 1.
		if (Defalut_HW_Menu_Toggle) {
			Time.timeScale = 0;
			PlayerControl.instance.activePlayer = false;

			//pause game image chanage
			PauseGame.instance.PauseGameImageChange ();

		} else {
			Time.timeScale = 1;
			PlayerControl.instance.activePlayer = true;

			//resume game image change
			PauseGame.instance.ResumeGameImageChange ();
		}


	}

	public void MenuOpen_01()
	{
		//layer 01 on.
		Menu1_Layer01.SetActive(true);
		MenuLayerCheck =1;

		//sound
		SoundManager_ExitSpace2016.instance.Click_PlaySound();
	}

	public void MenuClose_01()
	{
		//layer 01 off.
		Menu1_Layer01.SetActive(false);
		MenuLayerCheck =0;

		//sound
		SoundManager_ExitSpace2016.instance.Click_PlaySound();
	}

	public void QuitApp()
	{
		//exit unity app
		Application.Quit();
	}

	public void SceneMove()
	{
		// Time.timeScale is global and keeps its value across scene loads, so leaving it at 0
		// would freeze the next scene.
		Time.timeScale = 1;
		SceneManager.LoadScene (SceneNumber);
	}
		
	// Update is called once per frame
	void Update ()
	{
		menuCheckFunction ();

	}
}
