// Replacement for the iTween plug-in's path editor component: a named list of nodes in the scene
// that iTween.MoveTo follows.
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	public string pathName = string.Empty;
	public List<Vector3> nodes = new List<Vector3>();

	/// <summary>
	/// The nodes of the path in the scene with that name, or null.
	/// </summary>
	public static Vector3[] GetPath(string requestedName)
	{
		foreach (GameObject gameObject in Engine.objects)
		{
			iTweenPath path = gameObject.GetComponent<iTweenPath>();
			if (path != null && path.pathName == requestedName)
			{
				return path.nodes.ToArray();
			}
		}
		return null;
	}
}
