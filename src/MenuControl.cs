/*
 * Drives a two-level menu from the Android home, back and menu keys. MenuLayerCheck records which
 * layer is open (0 none, 1 first, 2 second). Each key press closes the topmost layer or, at 0,
 * toggles the default menu. The open and close methods keep MenuLayerCheck in step with the layers
 * shown and play a click sound.
 */
using UnityEngine;

public class MenuControl : MonoBehaviour
{
	public static MenuControl instance;

	public GameObject Defalut_HW_Menu;

	public GameObject Menu1_Layer01;
	public GameObject Menu2_Layer02;
	public int MenuLayerCheck;

	public bool Defalut_HW_Menu_Toggle;

	void Awake()
	{
		//singleton
		if (instance == null)
		{
			//instance init
			instance = this;
		}
	}

	/// <summary>
	/// GetKeyDown fires once per press, so one press moves back exactly one level, e.g. from 2 to
	/// 1.
	/// </summary>
	public void menuCheckFunction()
	{
		if (Application.platform == RuntimePlatform.Android) {

			if (Input.GetKeyDown (KeyCode.Home) || 
				Input.GetKeyDown (KeyCode.Escape) || 
				Input.GetKeyDown (KeyCode.Menu)) {
				//* Caution * Input.GetKey() is wrong

				if (MenuLayerCheck == 0) {
					HW_Button_Menu_Toggle ();

				} else if (MenuLayerCheck == 1) {
					MenuClose_01 ();

				} else if (MenuLayerCheck == 2) {
					MenuClose_02 ();
				}


			}
		}
	}

	public void HW_Button_Menu_Toggle()
	{
		// Unlike MenuControl_Play, this toggle leaves Time.timeScale and player control unchanged.
		Defalut_HW_Menu_Toggle = !Defalut_HW_Menu_Toggle;

		Defalut_HW_Menu.SetActive (Defalut_HW_Menu_Toggle);

		//sound
		SoundManager_ExitSpace2016.instance.Click_PlaySound();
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

	public void MenuOpen_02()
	{
		//layer 02 on.
		Menu2_Layer02.SetActive(true);
		MenuLayerCheck =2;

		//sound
		SoundManager_ExitSpace2016.instance.Click_PlaySound();
	}

	public void MenuClose_02()
	{
		//layer 02 off.
		Menu2_Layer02.SetActive(false);
		// Closing the second layer sets the level to 1, so the next key press closes the first
		// layer.
		MenuLayerCheck =1;

		//sound
		SoundManager_ExitSpace2016.instance.Click_PlaySound();
	}

	public void QuitApp()
	{
		//exit unity app
		Application.Quit();
	}

	// Update is called once per frame
	void Update ()
	{
		menuCheckFunction ();
	
	}
}
