// Stand-in for Unity's Vector3.
using System;

namespace UnityEngine;

public struct Vector3
{
	public float x, y, z;

	public Vector3(float x, float y, float z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	static float Distance(Vector3 a, Vector3 b)
	{
		return MathF.Sqrt((b.x - a.x) * (b.x - a.x) + (b.y - a.y) * (b.y - a.y) + (b.z - a.z) * (b.z - a.z));
	}

	public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
	{
		float distance = Distance(current, target);
		if (distance <= maxDistanceDelta || distance == 0)
		{
			return target;
		}
		float k = maxDistanceDelta / distance;
		return new Vector3(current.x + (target.x - current.x) * k, current.y + (target.y - current.y) * k, current.z + (target.z - current.z) * k);
	}

	public static bool operator ==(Vector3 a, Vector3 b) => Distance(a, b) < 1e-5f;

	public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
}
