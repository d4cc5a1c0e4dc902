// Stand-in for NGUI's NGUITools: the interface's sound volume.
public static class NGUITools
{
	public static float soundVolume = 1;
}
