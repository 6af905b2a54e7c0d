/*
 * Loads and plays Sounds/00, then moves the object along three iTween paths in turn, starting each
 * leg after a fixed wait.
 */
using System.Collections;
using UnityEngine;

public class movewith5 : MonoBehaviour
{
	private int x = 150;
	private bool moveOnStart = true;

	void Start()
	{
			GetComponent<AudioSource>().clip = (AudioClip) Resources.Load("Sounds/00");
			transform.GetComponent<AudioSource>().Play();
			StartCoroutine(ReplayAudio());
			Debug.Log(x);

			if (moveOnStart)
			{
					Debug.Log("in start");
					StartCoroutine(MoveAlongPaths());
			}
	}

	void Update()
	{
	}

	private IEnumerator ReplayAudio()
	{
		// A zero-second wait still puts off this second Play call until a later frame than the
		// first.
		yield return new WaitForSeconds(0);
		audio.Play();
	}

	private IEnumerator MoveAlongPaths()
	{
		iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("FifthAudio"), "time", 150, "easetype",
			iTween.EaseType.linear));
		// The second leg starts at 75 s, halfway through this 150-second leg. The third starts at
		// 75 + 57 = 132 s, before the 70-second second leg would end at 145 s.
		yield return new WaitForSeconds(75);
		iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("path2"), "time", 70, "easetype",
			iTween.EaseType.linear));
		yield return new WaitForSeconds(57);
		iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("path3"), "time", 20, "easetype",
			iTween.EaseType.linear));
	}
}
