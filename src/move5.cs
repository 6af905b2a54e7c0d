/*
 * Plays the audio, moves the object along oldNavPath in 15 seconds, turns it toward lookOld1 and
 * then lookOld2, and loads the OldNavigation scene 12 seconds after start.
 */
using System.Collections;
using UnityEngine;

public class move5 : MonoBehaviour
{
	public Collision col;
	public AudioClip music1;
	public Vector3 lookOld1;
	public Vector3 lookOld2;
	public float time5;
	public bool dd = true;

	void Start()
	{
		audio.Play();
		iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("oldNavPath"), "time", 15, "easetype", iTween.EaseType.linear));
		StartCoroutine(LoadOldNavigation());
	}

	void Update()
	{
		if (dd)
		{
			iTween.LookTo(gameObject, lookOld1, time5);
             Debug.Log("first");
		}
		else
		{
			iTween.LookTo(gameObject, lookOld2, time5);
			Debug.Log("second");
		}

		// Each frame starts another three-second timer, and the first to finish sets dd to false
		// for good.
		StartCoroutine(SwitchLookTarget());
	}

	private IEnumerator SwitchLookTarget()
	{
		yield return new WaitForSeconds(3);
		dd = false;
	}

	private IEnumerator LoadOldNavigation()
	{
		yield return new WaitForSeconds(12);
		Application.LoadLevelAsync("OldNavigation");
	}
}
