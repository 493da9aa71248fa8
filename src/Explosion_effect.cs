using UnityEngine;

public class Explosion_effect : MonoBehaviour 
{
	void Start () 
	{

	}

	public void DisableExplosion()
	{
		this.gameObject.SetActive (false);
	}

	// Update is called once per frame
	void Update () 
	{
	
	}
}
