/*
 * OnCollisionEnter matches the hit object's exact name against a fixed list. It stores a look-at
 * point where the branch has one, sets steeringMode and usually destroys the hit object so that it
 * fires once. Update turns modes 41 to 43 into one-shot iTween turns of the whole rig. LateUpdate,
 * which runs after every Update, aims the child camera at a target Transform or point each frame.
 * Three end names instead load the scene PreNavigationAllAP after one second.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Steers the rig and its "Main Camera" child when the rig collides with trigger objects. Each
/// trigger sets steeringMode, and Update and LateUpdate read steeringMode every frame.
/// </summary>
public class collid : MonoBehaviour {

	/// <summary>
	/// Followed in modes 0, 2 and 3; nothing in this class assigns them, so they hold their
	/// serialized values.
	/// </summary>
	public Transform target1;
	public Transform target2;
	public Transform target3;
	public Vector3 looktarget;
	public Vector3 looktoSlslh;
	public Vector3 looktoHlal;
	/// <summary>
	/// Look points for the one-shot turns in modes 41, 42 and 43; this class reads them but never
	/// assigns them.
	/// </summary>
	public Vector3 looktoMarwani;
	public Vector3 looktoMarwani1;
	public Vector3 looktoMarwani2;
	public float time;
	public float timeSlslh;
	public float transitionDuration=2.5f;
	public float damping = 6.0f;
	/// <summary>
	/// Branches are tested in order with exact, case-sensitive name matches, so the first match
	/// wins and a name not listed changes nothing. Unity calls this for non-trigger collisions
	/// where at least one side has a Rigidbody.
	/// </summary>
	void OnCollisionEnter (Collision col) {
		if(col.gameObject.name == "col2")
		{
			// col2 is not destroyed, so each further hit sets mode 0 again.
			steeringMode = 0;
		}
		else if(col.gameObject.name == "colsls")
		{	
			Debug.Log ("sls");
			// Destruction happens after the current update loop, and removing the object keeps
			// this branch from firing a second time.
			Destroy(col.gameObject);
			steeringMode = 2;
		}
		else if(col.gameObject.name == "col3")
		{
			Debug.Log ("col3");
			Destroy(col.gameObject);
			steeringMode = 3;
		}
		else if(col.gameObject.name == "col4Audio")
		{
			Debug.Log ("marwani");
			// The col4Audio objects stay in the scene, so each hit sets the mode again and Update
			// then starts another turn.
			steeringMode = 41;
		}
		else if(col.gameObject.name == "col4Audio1")
		{
			Debug.Log ("marwani1");
			steeringMode = 42;
		}
		else if(col.gameObject.name == "col4Audio2")
		{
			Debug.Log ("marwani2");
			steeringMode = 43;
		}
		else if(col.gameObject.name == "col")
		{
			Debug.Log ("col");
			Destroy(col.gameObject);
			steeringMode = 0;
		}
		else if(col.gameObject.name == "col4")
		{
			Debug.Log ("col");
			Destroy(col.gameObject);
			steeringMode = 0;
		}
		else if(col.gameObject.name == "col5")
		{
			Debug.Log ("col5");
			Destroy(col.gameObject);
			steeringMode = 0;
		}
		else if(col.gameObject.name == "firstCol")
		{
			Debug.Log ("firstCol");
			Destroy(col.gameObject);
			// This turns the rig through iTween and leaves steeringMode unchanged.
			iTween.LookTo(gameObject, new Vector3(42.00205f,-6.828985f,-204.9809f), 4);
		}
		else if(col.gameObject.name == "SecondCol")
		{
			// Modes 442 to 447 each have their own point field, so an earlier point is kept when a
			// later trigger fires.
			target442 = new Vector3(98.72028f,-6.642781f,-194.9678f);
			Debug.Log ("SecondCol");
			Destroy(col.gameObject);
			steeringMode = 442;
		}
		else if(col.gameObject.name == "thirdCol")
		{
			target443 = new Vector3(33.92877f,-7.116025f,-204.4335f);
			Debug.Log ("thirdCol");
			Destroy(col.gameObject);
			// iTween turns the rig, while steeringMode = 443 makes LateUpdate aim the child camera on
			// every frame.
			iTween.LookTo(gameObject, target443, 4);
			steeringMode = 443;
		}
		else if(col.gameObject.name == "FourthCol")
		{
			target444 = new Vector3(116.971f,-6.642781f,-172.8712f);
			Debug.Log ("FourthCol");
			Destroy(col.gameObject);
			steeringMode = 444;
		}
		else if(col.gameObject.name == "FifthCol")
		{
			target445 = new Vector3(122.8302f,-6.273452f,-212.5123f);
			Debug.Log ("FifthCol");
			Destroy(col.gameObject);
			steeringMode = 445;
		}
		else if(col.gameObject.name == "Sixthcol")
		{
			target446 = new Vector3(121.0199f,-6.017452f,-214.4662f);
			Debug.Log ("Sixthcol");
			Destroy(col.gameObject);
			steeringMode = 446;
		}
		else if(col.gameObject.name == "Seventhcol")
		{
			target447 = new Vector3(124.22f,-2.078094f,-206.3621f);
			Debug.Log ("Seventhcol");
			Destroy(col.gameObject);
			steeringMode = 447;
		}
		else if(col.gameObject.name == "1st")
		{
			target11 = new Vector3(36.94735f,8.212106f,-7.925611f);
			Debug.Log ("1st");
			Destroy(col.gameObject);
			steeringMode = 11;
		}
		else if(col.gameObject.name == "2nd")
		{
			target12 = new Vector3(39.93539f,18.48136f,-8.193354f);
			Debug.Log ("2nd");
			Destroy(col.gameObject);
			steeringMode = 12;
		}
		else if(col.gameObject.name == "skhraCol")
		{
			target13 = new Vector3(39.16936f,8.212106f,-6.705223f);
			Debug.Log ("skhraCol");
			Destroy(col.gameObject);
			steeringMode = 13;
		}
		else if(col.gameObject.name == "3rd")
		{
			target14 = new Vector3(36.96044f,33.08631f,-6.705223f);
			Debug.Log ("3rd");
			Destroy(col.gameObject);
			steeringMode = 14;
		}
		else if(col.gameObject.name == "nqooshCol")
		{
			target15 = new Vector3(31.40058f,26.54034f,-13.72864f);
			Debug.Log ("nqooshCol");
			Destroy(col.gameObject);
			steeringMode = 15;
		}
		else if(col.gameObject.name == "yassinCol")
		{
			// Modes 15 to 27 share target15, so each of these branches overwrites the point the
			// previous one set; mode 16 here aims at this new point.
			target15 = new Vector3(38.04289f,34.04311f,-9.528082f);
			Debug.Log ("yassinCol");
			Destroy(col.gameObject);
			steeringMode = 16;
		}
		else if(col.gameObject.name == "A3medaCol")
		{
			target15 = new Vector3(22.58015f,9.305004f,-13.016f);
			Debug.Log ("A3medaCol");
			Destroy(col.gameObject);
			steeringMode = 17;
		}
		else if(col.gameObject.name == "A3medaCol2")
		{
			target15 = new Vector3(30.98137f,8.782889f,-21.55497f);
			Debug.Log ("A3medaCol2");
			Destroy(col.gameObject);
			steeringMode = 18;
		}
		else if(col.gameObject.name == "A3medaCol3")
		{
			target15 = new Vector3(43.65518f,8.706024f,-21.7993f);
			Debug.Log ("A3medaCol3");
			Destroy(col.gameObject);
			// Besides the camera aim, the whole rig turns toward the same point over 4 seconds.
			iTween.LookTo(gameObject, target15, 4);
			steeringMode = 20;
		}
		else if(col.gameObject.name == "babCol")
		{
			target15 = new Vector3(37.08267f,8.381793f,12.15745f);
			Debug.Log ("babCol");
			Destroy(col.gameObject);
			steeringMode = 19;
		}
		else if(col.gameObject.name == "windowCol")
		{
			target15 = new Vector3(41.79553f,10.36987f,-25.94923f);
			Debug.Log ("windowCol");
			Destroy(col.gameObject);
			steeringMode = 21;
		}
		else if(col.gameObject.name == "SalahCol")
		{
			// Same point as the one the 1st trigger uses, but stored in target15 for mode 22.
			target15 = new Vector3(36.94735f,8.212106f,-7.925611f);
			Debug.Log ("SalahCol");
			Destroy(col.gameObject);
			steeringMode = 22;
		}
		else if(col.gameObject.name == "planetsCol")
		{
			target15 = new Vector3(33.6411f,11.75091f,-25.40656f);
			Debug.Log ("planetsCol");
			Destroy(col.gameObject);
			steeringMode = 23;
		}
		else if(col.gameObject.name == "underCol")
		{
			target15 = new Vector3(39.38051f,1.169446f,-11.45268f);
			Debug.Log ("underCol");
			Destroy(col.gameObject);
			steeringMode = 24;
		}
		else if(col.gameObject.name == "underCol2")
		{
			target15 = new Vector3(38.92663f,2.043699f,-8.275203f);
			Debug.Log ("underCol");
			Destroy(col.gameObject);
			steeringMode = 27;
		}
		else if(col.gameObject.name == "thqbCol")
		{
			target15 = new Vector3(40.97878f,8.527433f,-10.63679f);
			Debug.Log ("thqbCol");
			Destroy(col.gameObject);
			steeringMode = 25;
		}
		else if(col.gameObject.name == "qbahTinyCol")
		{
			target15 = new Vector3(33.0238f,7.769153f,-11.66845f);
			Debug.Log ("qbahTinyCol");
			Destroy(col.gameObject);
			steeringMode = 26;
		}
		
		else if(col.gameObject.name == "theEnd1")
		{
			Debug.Log ((col.gameObject.name));
			// The coroutine runs on this component, so destroying the hit object right after does
			// not stop it; steeringMode is left as it was.
			StartCoroutine(LoadMainSence());
			Destroy(col.gameObject);
		}
		else if(col.gameObject.name == "theEnd4")
		{
			Debug.Log ((col.gameObject.name));
			StartCoroutine(LoadMainSence());
			Destroy(col.gameObject);
		}
		else if(col.gameObject.name == "theEnd5")
		{
			Debug.Log ((col.gameObject.name));
			StartCoroutine(LoadMainSence());
			Destroy(col.gameObject);
		}
	}
	/// <summary>
	/// Waits one second of scaled game time, then starts an asynchronous load that replaces the
	/// current scene; the returned operation is not kept.
	/// </summary>
	IEnumerator LoadMainSence()
	{
		yield return new WaitForSeconds(1);
		
		Application.LoadLevelAsync("PreNavigationAllAP");
	}
	/// <summary>
	/// Stays 0 while steeringMode is 0; otherwise it counts frames since the mode last was 0.
	/// </summary>
	int i;
	public float distance = 10.0f;
	/// <summary>
	/// Added to the target's height in Transition, where heightDamping and rotationDamping scale
	/// the per-frame blending.
	/// </summary>
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	float movementDamping = 1.0f;
	/// <summary>
	/// steeringMode starts at 7, which matches no branch, so nothing is steered until the first
	/// trigger. 0, 2 and 3 follow target1, target2 and target3. 41 to 43 start one-shot iTween turns.
	/// 442 to 447 and 11 to 27 look at fixed points every frame. 500 matches no branch.
	/// </summary>
	int steeringMode =7;
	float wantedHeight;
	float currentRotationAngle;
	float currentHeight;
	Vector3 target442;
	Vector3 target443;
	Vector3 target444;
	Vector3 target445;
	Vector3 target446;
	Vector3 target447;
	Vector3 target11;
	Vector3 target13;
	Vector3 target12;
	Vector3 target14;
	Vector3 target15;
	     
	/// <summary>
	/// LateUpdate follows every Update, so the camera aim set here comes after Update has started
	/// any iTween turn of the rig. The camera is looked up by name as a direct child each frame.
	/// Modes without a branch here, such as 7, 41 to 43 and 500, leave it untouched.
	/// </summary>
	void LateUpdate ()
	{	
		// While steeringMode stays 0, 2 or 3, a new Transition coroutine starts on every frame.
		if(steeringMode == 0)
		{
			StartCoroutine(Transition(target1));
		}
		
		else if(steeringMode == 2)
		{
			StartCoroutine(Transition(target2));
		}
		else if(steeringMode == 3)
		{
			StartCoroutine(Transition(target3));
		}
		else if(steeringMode == 442)
		{
			// LookAt turns the camera in world space so that its forward axis points at the fixed
			// point, with world up as the up hint.
			gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target442);
		}
		else if(steeringMode == 443)
		{
			gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target443);
		}
		else if(steeringMode == 444)
		{
			gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target444);
		}
		else if(steeringMode == 445)
		{
			gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target445);
		}
		else if(steeringMode == 446)
		{
			gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target446);
		}
		else if(steeringMode == 447)
		{
			gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target447);
		}
		
		
		
		else if(steeringMode == 11)
		{
			gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target11);
		}
		else if(steeringMode == 12)
		{
			gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target12);
		}
		else if(steeringMode == 13)
		{
			gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target13);
		}
		else if(steeringMode == 14)
		{
			gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target14);
		}
		else if(steeringMode == 15)
		{
			// From here to mode 27, every mode aims at target15, whichever branch last set it.
			gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target15);
		}
		else if(steeringMode == 16)
		{
			gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target15);
		}
		else if(steeringMode == 17)
		{
			gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target15);
		}
		else if(steeringMode == 18)
		{
			gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target15);
		}
		else if(steeringMode == 19)
		{
			gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target15);
		}
		else if(steeringMode == 20)
		{
			gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target15);
		}
		else if(steeringMode == 21)
		{
			gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target15);
		}
		else if(steeringMode == 22)
		{
			gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target15);
		}
		else if(steeringMode == 23)
		{
			gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target15);
		}
		else if(steeringMode == 24)
		{
			gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target15);
		}
		else if(steeringMode == 25)
		{
			gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target15);
		}
		else if(steeringMode == 26)
		{
			gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target15);
		}
		else if(steeringMode == 27)
		{
			gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target15);
		}
	
	}


	/// <summary>
	/// i is counted before the mode test, so mode 0 resets it on the same frame. Modes 2 and 3 need
	/// nothing here because LateUpdate handles them.
	/// </summary>
	void Update () {
		i++;
		if(steeringMode == 0)
	{
			i =0;
	}
		else{
		if(steeringMode == 2)
		{
		}
			else if(steeringMode == 3)
		{
			
		}
			else if(steeringMode == 41)
		{
				// steeringMode moves to 500, which matches no branch, before the tween starts, so
				// the 6-second turn starts only once per hit.
				steeringMode = 500;
			Debug.Log ("mar");
			// iTween.LookTo turns this whole object, camera included, toward the point over 6
			// seconds.
			iTween.LookTo(gameObject, looktoMarwani, 6);
			
		}
			else if(steeringMode == 42)
		{
				steeringMode = 500;
			Debug.Log ("mar1");
			iTween.LookTo(gameObject, looktoMarwani1, 6);
		}
			else if(steeringMode == 43)
		{
				steeringMode = 500;
			Debug.Log ("mar2");
			iTween.LookTo(gameObject, looktoMarwani2, 6);
		}
			
		}
		}
	
/// <summary>
/// Reads the target's yaw and its height plus height, then blends from the camera's current values
/// by damping times deltaTime. For example, rotationDamping 3 at 0.02 s gives t = 0.06, which moves
/// 6% of the way. The camera is then aimed at the target's position.
/// </summary>
IEnumerator Transition(Transform target)
	{
	float wantedRotationAngle = target.eulerAngles.y;
	float wantedHeight = target.position.y + height;
	
	float currentRotationAngle = gameObject.transform.FindChild("Main Camera").camera.transform.eulerAngles.y;
	float currentHeight = gameObject.transform.FindChild("Main Camera").camera.transform.position.y;
	
	// Damp the rotation around the y-axis
	currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
	
	// Damp the height
	currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
	
	// Convert the angle into a rotation
	Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
	
	gameObject.transform.FindChild("Main Camera").camera.transform.LookAt(target);
		// Waits one frame and then the coroutine ends, so each call does its work in the frame it
		// starts.
		yield return 0;
		
	}
	 }
