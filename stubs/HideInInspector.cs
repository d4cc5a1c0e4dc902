// Stand-in for Unity's HideInInspector attribute.
namespace UnityEngine;

public class HideInInspector : System.Attribute
{
}
