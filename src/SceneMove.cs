/*
 * Loads the scene at build index SceneName, either when MoveScene is called or automatically after
 * waitTime seconds if autoOption is set and waitTime is positive.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class SceneMove : MonoBehaviour
{
	public float waitTime;
	public int SceneName;
	public bool autoOption;

	void Start () 
	{
		StartCoroutine ("MainScene");
	}

	public IEnumerator MainScene()
	{
		yield return new WaitForSeconds (waitTime);

		if (waitTime > 0f && autoOption) 
		{
			SceneManager.LoadScene (SceneName);
		}
	}

	public void MoveScene()
	{
		SceneManager.LoadScene (SceneName);
	}
}
