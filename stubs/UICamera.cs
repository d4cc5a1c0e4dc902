// Stand-in for NGUI's UICamera: the touch being handled and where it last hit.
using UnityEngine;

public class UICamera
{
	public static MouseOrTouch currentTouch = new MouseOrTouch();
	public static RaycastHit lastHit;

	public class MouseOrTouch
	{
		public ClickNotification clickNotification;
	}

	public enum ClickNotification
	{
		None
	}
}
