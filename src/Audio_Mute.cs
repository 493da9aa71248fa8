/*
 * Mutes or unmutes all game audio through AudioListener.volume, stores the choice in PlayerPrefs
 * key "isAudioMute" (1 muted, 0 not) and shows AudioOFFpanel while muted; AudioVolumeOn mutes and
 * AudioVolumeOff unmutes, and Start restores the saved state.
 */
using UnityEngine;

public class Audio_Mute : MonoBehaviour {
    public AudioSource EffectAudio;
    public AudioSource BgmPlay;
    public GameObject AudioOFFpanel;
    public bool isAudioMute = false;

    void Start()
    {
        if (PlayerPrefs.GetInt("isAudioMute") == 1)//음소거 되잇다
        {
            AudioListener.volume = 0;//음소거
            AudioOFFpanel.SetActive(true);
        }
        // On a first run the key is absent, so GetInt returned 0 and nothing was muted; the key is
        // then saved as 0.
        if (!PlayerPrefs.HasKey("isAudioMute"))
        {
            PlayerPrefs.SetInt("isAudioMute", 0);
        }
    }

    public void AudioVolumeOff()
    {
        AudioOFFpanel.SetActive(false);
        AudioListener.volume = 1;
        PlayerPrefs.SetInt("isAudioMute", 0);
    }

    public void AudioVolumeOn()
    {
        AudioOFFpanel.SetActive(true);
        AudioListener.volume = 0;//음소거
        PlayerPrefs.SetInt("isAudioMute", 1);
    }	

	
}
