/*
 * Recycles shield explosion effects, starting with poolMount set to 10 rather than 30. The first
 * Awake sets the static instance, and Start creates the inactive children. Any deactivated copy is
 * reused, and ClearObject deactivates every copy at once.
 */
using UnityEngine;
using System.Collections.Generic;

public class OP_Explosion_Shield: MonoBehaviour {
	
	public static OP_Explosion_Shield instance; 
	
	public GameObject obj;		// obj for pool
	public int poolMount = 10;	
	
	public List<GameObject> objList = new List<GameObject>(); 
	public bool willGrow = true;
	
	void Awake(){
		
		if(OP_Explosion_Shield.instance == null){
			OP_Explosion_Shield.instance = this;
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
	/// With the default 10 copies all active, the 11th call creates an 11th copy and keeps it.
	/// Earlier calls reuse the first inactive copy in list order.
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
