using UnityEngine;

public class invisibilty : MonoBehaviour 
{
	/// <summary>
	/// Hides the mesh only; the object stays active and still collides.
	/// </summary>
	void Start () 
	{
			//turns the meshrenderer off for the 3d THE end 
			renderer.enabled = false; //turn of mesh
		
	}
	void Update () {}
}
