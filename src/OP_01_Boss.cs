/*
 * Reuses copies of one boss prefab through a static instance, which the first Awake sets. Start
 * creates poolMount inactive child copies. Any inactive copy counts as free, so a copy is released
 * by deactivating it, and ClearObject deactivates them all.
 */
using UnityEngine;
using System.Collections.Generic;

public class OP_01_Boss: MonoBehaviour {
	
	public static OP_01_Boss instance; 
	
	public GameObject obj;		// obj for pool
	public int poolMount = 30;	
	
	public List<GameObject> objList = new List<GameObject>(); 
	public bool willGrow = true;
	
	void Awake(){
		
		if(OP_01_Boss.instance == null){
			OP_01_Boss.instance = this;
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
	/// Picks the first inactive copy in list order. When every copy is active it creates and keeps
	/// a new one, so 31 calls with none released leave 31 copies.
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
