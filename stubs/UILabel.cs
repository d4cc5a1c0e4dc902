// Stand-in for NGUI's UILabel: a text widget, drawn by nothing here.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}
