using UnityEngine;

public class RemoveZone_Bottom : MonoBehaviour 
{
	void Start () 
	{

	}

	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.gameObject)
		{
			col.gameObject.SetActive (false);	
		}
	}

	// Update is called once per frame
	void Update ()
	{

	}
}
