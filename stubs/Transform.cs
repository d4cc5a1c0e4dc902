// Stand-in for Unity's Transform: position, rotation and parent, kept apart (a parent does not move its children).
using System;

namespace UnityEngine;

public class Transform : Component
{
	public Vector3 position;
	public Quaternion localRotation;
	public Transform parent;

	public void LookAt(Transform target)
	{
		LookAt(target.position);
	}

	public void LookAt(Vector3 worldPosition)
	{
		localRotation = Quaternion.Euler(0, MathF.Atan2(worldPosition.x - position.x, worldPosition.z - position.z) * 180 / MathF.PI, 0);
	}
}
