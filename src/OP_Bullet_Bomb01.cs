/*
 * Recycles bomb bullets. The static instance is set by the first Awake, and Start creates
 * poolMount inactive children. CreatePool is public here, so each extra call adds another
 * poolMount copies. Deactivating a copy frees it for reuse.
 */
using UnityEngine;
using System.Collections.Generic;

public class OP_Bullet_Bomb01: MonoBehaviour {
	
	public static OP_Bullet_Bomb01 instance; 
	
	public GameObject obj;		// obj for pool
	public int poolMount = 30;	
	
	public List<GameObject> objList = new List<GameObject>(); 
	public bool willGrow = true;
	
	void Awake(){
		
		if(OP_Bullet_Bomb01.instance == null){
			OP_Bullet_Bomb01.instance = this;
		}
	}
	
	void Start () {
		
		CreatePool(poolMount);
		
	}
	
	public void CreatePool(int poolNum){
		for(int i = 0; i < poolMount; ++i){
			
			GameObject newObj = Instantiate(obj);
			
			newObj.transform.parent = this.transform;
			newObj.SetActive(false);
			objList.Add(newObj);
		}
	}
	
	/// <summary>
	/// Returns the first inactive copy, activated and placed at pos. If none is free, the list
	/// gains one new copy: 30 pooled copies all active become 31.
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
