/*
 * Recycles laser bullets. Start creates poolMount inactive children through the public CreatePool,
 * and calling it again adds the same number. The first Awake sets the static instance. Any copy
 * that is inactive is treated as free.
 */
using UnityEngine;
using System.Collections.Generic;

public class OP_Bullet_Lazor: MonoBehaviour {
	
	public static OP_Bullet_Lazor instance; 
	
	public GameObject obj;		// obj for pool
	public int poolMount = 30;	
	
	public List<GameObject> objList = new List<GameObject>(); 
	public bool willGrow = true;
	
	void Awake(){
		
		if(OP_Bullet_Lazor.instance == null){
			OP_Bullet_Lazor.instance = this;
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
	/// Takes the first inactive copy, or creates and appends one when none is free. With 30 copies
	/// all active, the 31st call makes the list 31 long.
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
