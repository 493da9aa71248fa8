// Stand-in for the sharing asset (TalroDor.SharingSystem.VSSHARE); sharing itself is the phone's
// and is not rebuilt. The menu scene places it with the screenshot button and the share window.
using System;
using UnityEngine;

namespace TalroDor.SharingSystem
{
    public class VSSHARE : MonoBehaviour
    {
        static VSSHARE instance;

        public GameObject screenshotButton;
        public GameObject shareWindow;

        void Awake()
        {
            instance = this;
        }

        /// <summary>No renderer: notes that a shot was taken.</summary>
        public static void DOTakeScreenShot()
        {
            Console.WriteLine("[share] screenshot taken");
        }

        public static void DOOpenScreenshotButton()
        {
            instance.screenshotButton.SetActive(true);
        }

        public static void DOHideScreenshotIcon()
        {
            instance.screenshotButton.SetActive(false);
        }

        public static void DOCloseShareWindow()
        {
            instance.shareWindow.SetActive(false);
        }
    }
}
