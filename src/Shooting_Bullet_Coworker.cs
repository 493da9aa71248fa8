/*
 * Fires pooled OP_Bullet_Coworker bullets from this object's position every delayTime seconds, but
 * only while this shooter and the PlayerControl instance both allow shooting and the player is
 * active.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public class Shooting_Bullet_Coworker : MonoBehaviour
{
    public static Shooting_Bullet_Coworker instance;
    public float delayCheckTime;
    public bool CoworkercanPlayerShoot = true;
    public float delayTime = 0.12f;
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    public void shootingBullet()
    {
        if (CoworkercanPlayerShoot == true &&
            PlayerControl.instance.activePlayer == true &&
            PlayerControl.instance.canPlayerShoot)
        {
            if (delayTime < delayCheckTime)
            {
                OP_Bullet_Coworker.instance.GetPool(transform.position);

                delayCheckTime = 0.0f;
            }

            Debug.Log(delayCheckTime);
        }
        // The counter keeps growing while shooting is blocked, so the first shot after blocking
        // ends can fire at once.
        delayCheckTime += Time.deltaTime;
    }

    void Update()
    {

        shootingBullet();

    }
}
