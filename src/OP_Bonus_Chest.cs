/*
 * Recycles chest objects. The static instance is set only by the first Awake, so a second
 * component of this type leaves it pointing at the first, yet still builds its own copies. Start
 * creates poolMount inactive children, and an inactive copy is free to reuse.
 */
using UnityEngine;
using System.Collections.Generic;

public class OP_Bonus_Chest: MonoBehaviour {
	
	public static OP_Bonus_Chest instance; 
	
	public GameObject obj;		// obj for pool
	public int poolMount = 30;	
	
	public List<GameObject> objList = new List<GameObject>(); 
	public bool willGrow = true;
	
	void Awake(){
		
		if(OP_Bonus_Chest.instance == null){
			OP_Bonus_Chest.instance = this;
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
	/// Finds the first inactive copy, or else creates and appends a new one. It then activates the
	/// copy and moves it to pos. The list never shrinks.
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
