// Stand-in for Unity's AsyncOperation: a scene load in progress.
namespace UnityEngine;

public class AsyncOperation
{
	public bool isDone { get; internal set; }
}
