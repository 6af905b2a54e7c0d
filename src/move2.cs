/*
 * Moves the object along the secondAudio path at constant speed over 50 seconds, and starts its
 * audio source five seconds in.
 */
using System.Collections;
using UnityEngine;

public class move2 : MonoBehaviour
{
	public Collision col;
	public AudioClip music1;

	void Start()
	{
		iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("secondAudio"), "time", 50, "easetype", iTween.EaseType.linear));
		StartCoroutine(StartNarration());
	}

	void Update()
	{
	}

	private IEnumerator StartNarration()
	{
		yield return new WaitForSeconds(5);
		audio.Play();
	}
}
