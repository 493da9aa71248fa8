/*
 * Central sound player: the first instance becomes the static instance, and each public method
 * plays one assigned clip through this object's AudioSource. PlayOneShot lets clips overlap rather
 * than cut each other off, so rapid coin pickups or bullet fire stack.
 */
using UnityEngine;

public class SoundManager_ExitSpace2016 : MonoBehaviour
{
    public static SoundManager_ExitSpace2016 instance;
    public AudioClip coinGetSound_001;
    public AudioClip chestGetSound_001;
    public AudioClip bulletItemGetSound_001;
    public AudioClip bulletFireSound_001;
    public AudioClip bulletFireSound_002;
    public AudioClip explosion_001;
    public AudioClip explosion_002;
    public AudioClip UI_Button_Click;
    public AudioClip UI_Button_Block;
    public AudioClip RewardGetSound001;
    public AudioClip EnemeyFireABullet;

    /// <summary>
    /// Assigned only in Start, so any play method called before this component's Start runs finds
    /// it unset.
    /// </summary>
    AudioSource myAudio;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    // Use this for initialization
    void Start()
    {
        // Needs an AudioSource on the same GameObject; without one, myAudio is null and every play
        // call would fail.
        myAudio = GetComponent<AudioSource>();
    }

    public void Coin01_PlaySound()
    {
        // An unassigned clip field leaves this method with nothing to play.
        myAudio.PlayOneShot(coinGetSound_001);
    }
    public void Chest_PlaySound()
    {
        myAudio.PlayOneShot(chestGetSound_001);
    }
    public void bulletItem_PlaySound()
    {
        myAudio.PlayOneShot(bulletItemGetSound_001);
    }

    public void FireBullet01_PlaySound()
    {
        myAudio.PlayOneShot(bulletFireSound_001);
    }
    public void FireBullet02_PlaySound()
    {
        myAudio.PlayOneShot(bulletFireSound_002);
    }


    public void explosion_Enemy001_PlaySound()
    {
        myAudio.PlayOneShot(explosion_001);
    }
    public void explosion_Enemy002_PlaySound()
    {
        myAudio.PlayOneShot(explosion_002);
    }

    public void Click_PlaySound()
    {
        myAudio.PlayOneShot(UI_Button_Click);
    }

    public void Click_Block_PlaySound()
    {
        myAudio.PlayOneShot(UI_Button_Block);

    }
    public void AdsRewardCompleted_PlaySound()
    {
        myAudio.PlayOneShot(RewardGetSound001);
    }
    public void EnemyFireABullet_PlaySound()
    {
        myAudio.PlayOneShot(EnemeyFireABullet);
    }
}
