using UnityEngine;

public class RemoveZoneBullets : MonoBehaviour 
{
	void Start () 
	{
	}

	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.gameObject.tag == "bullet") 
		{
			col.gameObject.SetActive (false);	
		}
	}

	// Update is called once per frame
	void Update () 
	{

	}
}
