using UnityEngine;

public class dataReset : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

    public void DataReset()
    {
        PlayerPrefs.DeleteAll();
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
