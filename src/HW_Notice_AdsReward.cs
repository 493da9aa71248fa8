using UnityEngine;

public class HW_Notice_AdsReward : MonoBehaviour
{
	public static HW_Notice_AdsReward instance;

	public GameObject thisPanel;

	void Awake()
	{
		//singleton
		if (instance == null)
		{
			//instance init
			instance = this;
		}
	}

	public void HWButtonCheck_Android()
	{
		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKeyDown (KeyCode.A) || 
				Input.GetKeyDown (KeyCode.Home) || 
				Input.GetKeyDown (KeyCode.Escape) || 
				Input.GetKeyDown (KeyCode.Menu))
				//* Caution * Input.GetKey() is wrong
			{
				thisPanel.SetActive (false);


			}
		}
	}


	// Update is called once per frame
	void Update ()
	{
		HWButtonCheck_Android ();
	}
}
