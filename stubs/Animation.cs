// Stand-in for Unity's Animation: there are no animation clips, so a cross-fade changes nothing.
namespace UnityEngine;

public class Animation : Component
{
	public void CrossFade(string animation)
	{
	}
}
