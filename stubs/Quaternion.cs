// Stand-in for Unity's Quaternion, kept plain as three angles: turns about one axis add up.
namespace UnityEngine;

public struct Quaternion
{
	Vector3 angles;

	public static Quaternion Euler(float x, float y, float z)
	{
		return new Quaternion { angles = new Vector3(x, y, z) };
	}

	public static Quaternion operator *(Quaternion a, Quaternion b) => Euler(a.angles.x + b.angles.x, a.angles.y + b.angles.y, a.angles.z + b.angles.z);

	// Each angle in 0..360, as Unity gives them.
	public Vector3 eulerAngles => new Vector3(Wrap(angles.x), Wrap(angles.y), Wrap(angles.z));

	static float Wrap(float angle)
	{
		return (angle % 360 + 360) % 360;
	}
}
