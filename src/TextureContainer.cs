/*
 * Holds one Texture2D reference, null unless assigned.
 */
using UnityEngine;

public class TextureContainer : MonoBehaviour
{
    public Texture2D texture = null;
}
