/*
 * Recycles green enemy objects. The static instance is set by the first Awake, so a later
 * component of this type does not replace it but still builds its own copies. Start creates
 * poolMount inactive children, and any copy that is deactivated is free again.
 */
using UnityEngine;
using System.Collections.Generic;

public class OP_GreenMan_Enemy: MonoBehaviour {
	
	public static OP_GreenMan_Enemy instance; 
	
	public GameObject obj;		// obj for pool
	public int poolMount = 30;	// 총알 갯수
	
	public List<GameObject> objList = new List<GameObject>(); // 총알을 담을 리스트... 배열로 할수도 있긴한데.. Queue로 할수도 있고 여러방법이 있지만 여기선 리스트를 통해 해보도록 한다.
	public bool willGrow = true;
	
	void Awake(){
		
		if(OP_GreenMan_Enemy.instance == null){
			OP_GreenMan_Enemy.instance = this;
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
	/// Scans for the first inactive copy and creates a new one only when every copy is active. It
	/// then activates the copy and moves it to pos.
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
