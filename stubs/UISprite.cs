// Stand-in for NGUI's UISprite: a sprite widget, drawn by nothing here.
using UnityEngine;

public class UISprite : MonoBehaviour
{
}
