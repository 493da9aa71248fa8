/*
 * Recycles normal explosion effects. Start creates poolMount inactive copies under this transform,
 * and the first Awake sets the static instance. An effect becomes reusable once it is deactivated,
 * and ClearObject deactivates every copy in the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class OP_Explosion_Normal: MonoBehaviour {
	
	public static OP_Explosion_Normal instance; 
	
	public GameObject obj;		// obj for pool
	public int poolMount = 30;	
	
	public List<GameObject> objList = new List<GameObject>(); 
	public bool willGrow = true;
	
	void Awake(){
		
		if(OP_Explosion_Normal.instance == null){
			OP_Explosion_Normal.instance = this;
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
	/// Returns the first inactive copy, activated and placed at pos. If none is inactive, a new
	/// copy is instantiated and added, so the number of copies never goes down.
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
