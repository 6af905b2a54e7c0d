/*
 * Reacts to the collider named "4lqh_albraq": entering the trigger spawns a copy of ddd under that
 * object and logs the time, and leaving only logs the time.
 */
using UnityEngine;

public class NavigationInfoManager : MonoBehaviour {
	public GameObject ddd;
	
	public void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name.Equals("4lqh_albraq"))
		{
			print("Enter : "+Time.time);
			
			// Position and eulerAngles are set after parenting, and both are world values. So the
			// copy sits at the world origin with no rotation, not at the parent. Each entry adds
			// another copy.
			GameObject infoObject = (GameObject)Instantiate(ddd, Vector3.zero, Quaternion.identity);
			infoObject.transform.parent = other.gameObject.transform;
			infoObject.transform.position = Vector3.zero;
			infoObject.transform.eulerAngles = Vector3.zero;
		}
	}
	
	private void OnTriggerExit(Collider other)
	{
		if(other.gameObject.name.Equals("4lqh_albraq"))
		{
			print("Exit : "+Time.time);
		}
	}
}
