using UnityEngine;

public class RetryControl : MonoBehaviour 
{
	public static RetryControl instance;

	//key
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


	// Use this for initialization
	void Start () 
	{

	}

	//Retry Panel on.
	public void RetrySetOn()
	{
		this.gameObject.SetActive (true);
	}
	//Retry Panel off.
	public void RetrySetOff()
	{
		this.gameObject.SetActive (false);
	}

	//Initialize all variables.
	public void RetryStage()
	{
		PlayerControl.instance.startPlayer ();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
