// Stand-in for Unity's Renderer: there is nothing to draw, only whether it would be drawn.
namespace UnityEngine;

public class Renderer : Component
{
	public bool enabled = true;
}
