/*
 * Recycles pencil enemy objects. Start fills objList with poolMount inactive children, and the
 * static instance comes from the first Awake. Any copy that is inactive is free to hand out again,
 * and ClearObject deactivates every copy in the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class OP_PencilMan_Enemy: MonoBehaviour {
	
	public static OP_PencilMan_Enemy instance; 
	
	public GameObject obj;		// obj for pool
	public int poolMount = 30;	
	
	public List<GameObject> objList = new List<GameObject>(); 
	public bool willGrow = true;
	
	void Awake(){
		
		if(OP_PencilMan_Enemy.instance == null){
			OP_PencilMan_Enemy.instance = this;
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
	/// Picks the first inactive copy, or creates and appends one when every copy is active. It then
	/// activates the copy and places it at pos.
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
