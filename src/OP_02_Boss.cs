/*
 * Reuses copies of a second boss prefab. The first Awake sets the static instance, and Start fills
 * objList with poolMount inactive children. Callers return a copy by deactivating it, and
 * ClearObject deactivates every copy at once.
 */
using UnityEngine;
using System.Collections.Generic;

public class OP_02_Boss: MonoBehaviour {
	
	public static OP_02_Boss instance; 
	
	public GameObject obj;		// obj for pool
	public int poolMount = 30;	
	
	public List<GameObject> objList = new List<GameObject>(); 
	public bool willGrow = true;
	
	void Awake(){
		
		if(OP_02_Boss.instance == null){
			OP_02_Boss.instance = this;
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
	/// A copy is activated before it is moved, so code that runs on enable still sees its previous
	/// position. If no copy is free, the list grows by one.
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
