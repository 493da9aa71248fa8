/*
 * Keeps one background music player alive across scene loads: the first instance persists and
 * plays, and each later one stops its own source and passes its clip and volume to that first
 * instance.
 */
using UnityEngine;

public class BgmPlay : MonoBehaviour {

	public AudioSource myaudio;
    public static BgmPlay instance = null;
    public static BgmPlay Instance
    {
        get { return instance; }
    }
    void Awake()
    {
        myaudio = GetComponent<AudioSource>();
        if (instance != null && instance != this)
        {
            myaudio.Stop();
            // If the clip matches, the surviving player keeps playing without a restart.
            if (instance.myaudio.clip != myaudio.clip)
            {
                instance.myaudio.clip = myaudio.clip;
                instance.myaudio.volume = myaudio.volume;
                instance.myaudio.Play();
            }
        }
        else
        {
            instance = this;
            myaudio.Play();
            DontDestroyOnLoad(gameObject);
        }
    }
}
