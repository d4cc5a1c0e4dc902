// Stand-in for Unity's AudioClip: a blank clip, as there is no art.
namespace UnityEngine;

public class AudioClip : Object
{
}
