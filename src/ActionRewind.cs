/*
 * Singleton that rewinds and replays the DOTween tweens with ID "AdsRewardAction": Initialize
 * moves them to position 0 without playing, and Play resumes them.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class ActionRewind : MonoBehaviour
{
    //--------외부 호출 인스턴스
    public static ActionRewind instance;

    public void RewardAction_Initialize()
    {
        DOTween.Goto("AdsRewardAction", 0);
    }
    public void RewardAction_Play()
    {
        DOTween.Play("AdsRewardAction");
    }

    /// <summary>
    /// The first instance to wake keeps the static reference.
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    void Update()
    {

    }
}
