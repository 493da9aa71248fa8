/*
 * Writes the given string into the Text component on this same GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TalroDor.SharingSystem
{
    public class TextToDisplayOnTheScreenshot : MonoBehaviour
    {
        public void SetTextToDisplayOnTheScreenshot(string text)
        {
            GetComponent<Text>().text = text;
        }
    }
}
