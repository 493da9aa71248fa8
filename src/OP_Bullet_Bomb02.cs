/*
 * Recycles a second kind of bomb bullet. Start calls the public CreatePool to make poolMount
 * inactive children, and later calls add more. The first Awake sets the static instance. A copy
 * counts as free whenever it is inactive.
 */
using UnityEngine;
using System.Collections.Generic;

public class OP_Bullet_Bomb02: MonoBehaviour {
	
	public static OP_Bullet_Bomb02 instance; 
	
	public GameObject obj;		// obj for pool
	public int poolMount = 30;	
	
	public List<GameObject> objList = new List<GameObject>(); 
	public bool willGrow = true;
	
	void Awake(){
		
		if(OP_Bullet_Bomb02.instance == null){
			OP_Bullet_Bomb02.instance = this;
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
	/// Scans in list order and stops at the first inactive copy. If every copy is active it
	/// instantiates a new one, parents it here and keeps it.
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
