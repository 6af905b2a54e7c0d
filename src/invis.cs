using UnityEngine;

/// <summary>
/// Only the renderer is switched off, so the object stays active and its colliders still work.
/// </summary>
public class invis : MonoBehaviour 
{
	void Start () 
	{
			//turns the meshrenderer off for the 3d THE end 
			renderer.enabled = false; //turn of mesh
		
	}
	void Update () {}
}
