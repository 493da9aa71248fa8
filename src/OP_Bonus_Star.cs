/*
 * Recycles star objects. Start fills the list with poolMount inactive children of this transform,
 * and the static instance is set by the first Awake. Any copy that is deactivated becomes
 * available again, and ClearObject deactivates all copies.
 */
using UnityEngine;
using System.Collections.Generic;

public class OP_Bonus_Star: MonoBehaviour {
	
	public static OP_Bonus_Star instance; 
	
	public GameObject obj;		// obj for pool
	public int poolMount = 30;	
	
	public List<GameObject> objList = new List<GameObject>(); 
	public bool willGrow = true;
	
	void Awake(){
		
		if(OP_Bonus_Star.instance == null){
			OP_Bonus_Star.instance = this;
		}
	}
	
	void Start () {
		
		CreatePool(poolMount);
		
	}
	
	private void CreatePool(int poolNum){
		for(int i = 0; i < poolMount; ++i){
			
			GameObject newObj = Instantiate(obj);
			
			newObj.transform.parent = this.transform;
			newObj.SetActive(false);
			objList.Add(newObj);
		}
	}
	
	/// <summary>
	/// If this is called before Start, the empty list makes it create a copy at once, and Start
	/// later adds poolMount more on top of it.
	/// </summary>
	public GameObject GetPool(Vector3 pos){
		GameObject pickObj = null;
		
		for(int i = 0; i < objList.Count; ++i){
			
			if (objList[i].activeSelf == false){
				pickObj = objList[i];
				break;
			}
		}
		
		if(pickObj == null){
			
			GameObject newObj = Instantiate(obj);
			
			newObj.transform.parent = this.transform;
			pickObj = newObj;
			objList.Add(pickObj);
			
		}
		
		pickObj.SetActive(true);
		pickObj.transform.position = pos;
		
		return pickObj;
	}
	
	public void ClearObject(){
		for(int i = 0; i < objList.Count; ++i){
			
			objList[i].SetActive(false);
		}
	}
	
	
	
	void Update () {
	
	}
}
