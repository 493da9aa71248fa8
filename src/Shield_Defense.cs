using UnityEngine;

public class Shield_Defense : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }
    //To Destroy Obstacles
    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.tag == "enemy")
        {
            SoundManager_ExitSpace2016.instance.explosion_Enemy001_PlaySound();
            col.gameObject.SetActive(false);
            gameObject.SetActive(false);
            OP_Explosion_Shield.instance.GetPool(col.transform.position);

        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
