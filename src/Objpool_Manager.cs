using System.Collections.Generic;
using UnityEngine;

public class Objpool_Manager : MonoBehaviour {
    // singleton pattern
    public static Objpool_Manager instance;
    public GameObject obj;
    public int poolMount = 30;
    public List<GameObject> objList = new List<GameObject>();
    public bool willGrow = true;
    // 싱글톤 패턴 사용
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    void Start()
    {
        CreatePool(poolMount);
    }
    // poolMount 개수만큼 비활성화된 오브젝트를 미리 만들어 둔다.
    private void CreatePool(int poolNum)
    {
        for (int i = 0; i < poolMount; i++)
        {
            // 복제품(생성하려는 오브젝트) 생성
            GameObject copy = Instantiate(obj);
            copy.transform.parent = transform; // 풀 오브젝트의 자식으로 넣어주고 있다.
            copy.SetActive(false); // SetActive를 fasle로 해줘서 보이지 않게 해야 한다.
            objList.Add(copy);
        }
    }


    // 풀에 놓여있는 오브젝트 가져오기
    public GameObject GetPool(Vector3 pos)
    {
        GameObject getPool = null;

        // for문을 이용해서 오브젝트 리스트에 있는 오브젝트를 검사.
        // 비어있는 오브젝트가 하나라도 있다면 getPool에 오브젝트를 추가한다.
        for(int i = 0; i <objList.Count; i++)
        {
            if(objList[i].activeSelf == false)
            {
                getPool = objList[i];
                break;
            }
        }

        // 비어있는 오브젝트가 없으면 새로 만들어 풀에 추가한다.
        if(getPool == null)
        {
            GameObject newPoolObj = Instantiate(obj);
            newPoolObj.transform.parent = transform;
            getPool = newPoolObj;
            objList.Add(getPool);
        }

        getPool.SetActive(true);

        // 가져온 오브젝트를 적이 출현할 위치로 옮겨준다.
        getPool.transform.position = pos;

        return getPool;

    }//end Getpool

    public void ClearObject()
    {
        for (int i = 0; i < objList.Count; i++)
        {
            objList[i].SetActive(false);
        }
    }
    // Update is called once per frame
    void Update () {
		
	}
}
