/*
 * Recycles power bullets. The static instance is set once, by the first Awake, and Start fills
 * objList with poolMount inactive children. Callers release a bullet by deactivating it, and
 * ClearObject releases all of them.
 */
using UnityEngine;
using System.Collections.Generic;

public class OP_Bullet_Power: MonoBehaviour {
	
	public static OP_Bullet_Power instance; 
	
	public GameObject obj;		// obj for pool
	public int poolMount = 30;	
	
	public List<GameObject> objList = new List<GameObject>(); 
	public bool willGrow = true;
	
	void Awake(){
		
		if(OP_Bullet_Power.instance == null){
			OP_Bullet_Power.instance = this;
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
	/// Activates before it moves the copy, so anything that runs on enable sees the old position.
	/// The list grows by one whenever every copy is active.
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
