/*
 * Adds coins to a saved total and runs a screenshot share flow: a coroutine takes a screenshot,
 * waits 0.8 seconds, then opens the share button through VSSHARE, and other methods pass hide and
 * close requests straight to it.
 */
using TalroDor.SharingSystem;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameSharing : MonoBehaviour
{
    // Use this for initialization
    private void Start()
    {
    }

    public void AddCoin(int coin)
    {
        // A missing SaveCoin key reads as 0, so the first AddCoin(50) stores 50.
        float value = PlayerPrefs.GetFloat("SaveCoin");
        value += coin;
        PlayerPrefs.SetFloat("SaveCoin", value);
        ShopManager.instance.Refresh_Coin_Item();
    }

    public void _runShare()
    {
        // The coroutine is started by name, so renaming _screenShot breaks this call.
        StartCoroutine("_screenShot");
    }

    public IEnumerator _screenShot()
    {
        VSSHARE.DOTakeScreenShot();
        yield return new WaitForSeconds(0.8f);
        DOOpenScreenShotButton();
    }

    public void DOOpenScreenShotButton()
    {
        VSSHARE.DOOpenScreenshotButton();
    }

    public void DoHideScreenShotIcon()
    {
        VSSHARE.DOHideScreenshotIcon();
    }

    public void DOCloseShareWindow()
    {
        VSSHARE.DOCloseShareWindow();
    }
}
