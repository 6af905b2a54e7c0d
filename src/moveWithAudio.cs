/*
 * Runs a narrated tour of the object through iTween paths. Start reads the saved round from
 * PlayerPrefs to pick a path name, then branches on the loaded scene name to place the object,
 * load and play a clip from Resources, and begin path motion. Coroutines chain path legs after
 * fixed waits, and in the outdoor scene they load the next scene after a set delay. Update reads
 * pathname, which Start sets, and steers the view only during the round-5 outdoor path.
 */
using System.Collections;
using UnityEngine;

public class moveWithAudio : MonoBehaviour
{
	public Collision col;
	bool rotated;
	private int x = 150;
	private bool moveOnStart = true;
	private bool isPlay;
	public Vector3 point;
	public Vector3 _vectorToScaleTo;
	private float speedMod = 10.0f;
	

	/// <summary>
	/// This default stays in effect when ROUND is missing or holds anything other than 1, 4 or 5,
	/// because PlayerPrefs.GetString returns an empty string for a missing key.
	/// </summary>
	private string pathname = "FourthAudio1";

	///************* for OldNavigation ******************/
	private bool lookAtOld1 = true;
	/// <summary>
	/// These are the points the view turns toward during the round-5 outdoor path: this one first,
	/// then lookOld2 once SwitchLookTarget clears lookAtOld1.
	/// </summary>
	private Vector3 lookOld1 = new Vector3(-33.99043f, 6.204388f, -161.3699f);
	private Vector3 lookOld2 = new Vector3(-32.48002f, -4.098761f, -155.9384f);


		
	void Start()
	{
				// getting the current round
				if (PlayerPrefs.GetString("ROUND").Equals("1"))
				{
						pathname = "firstAudio";
				}
				// These are separate ifs, but the round values exclude each other, so at most one
				// assignment runs. For example, ROUND "5" gives fifthAudio1.
				if (PlayerPrefs.GetString("ROUND").Equals("4"))
				{
						pathname = "FourthAudio1";
				}
				if (PlayerPrefs.GetString("ROUND").Equals("5"))
				{
						pathname = "fifthAudio1";
				}
				Debug.Log(pathname);

				//do the things with the outdoor navigation first
				if (Application.loadedLevelName.Equals("OutDoorNavigation"))
				{
						// check out what path needs to be done
						if (pathname.Equals("firstAudio"))
						{
								// setting the position of the box in outdoor navigation
								GetComponent<AudioSource>().clip = (AudioClip) Resources.Load("Sounds/1");
								transform.GetComponent<AudioSource>().Play();
								// Snaps to a fixed start pose, yawed 50 degrees, before the
								// 330-second linear path begins.
								transform.localPosition = new Vector3(-83.10242f, 5.696275f, -30.94846f);
								transform.rotation = Quaternion.Euler(0, 50, 0); 
								iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("firstAudio"), "time", 330, "easetype",
										iTween.EaseType.linear));

						}

						else if (pathname.Equals("fifthAudio1"))
						{
								//setting the position of the box in outdoor navigation
								transform.localPosition = new Vector3(-33.55342f, 2.53963f, -134.1001f);
								transform.rotation = Quaternion.Euler(0, 180, 0);

								GetComponent<AudioSource>().clip = (AudioClip) Resources.Load("Sounds/5_1");
								transform.GetComponent<AudioSource>().Play();
								iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("oldNavPath"), "time", 20, "easetype",
										iTween.EaseType.linear));
								// The scene switch fires 15 seconds in, while this path is set for
								// 20 seconds, so OldNavigation loads before the path completes.
								StartCoroutine(LoadOldNavigation());
						}

						else if (pathname.Equals("fifthAudio2"))
						{
								//setting the position of the box in outdoor navigation
								transform.localPosition = new Vector3(-33.55342f, 2.53963f, -134.1001f);
								transform.rotation = Quaternion.Euler(0, 180, 0);
						}

						else if (pathname.Equals("FourthAudio1"))
						{
								transform.localPosition = new Vector3(11.8005f, 2.53963f, -158.4727f);
								transform.rotation = Quaternion.Euler(0, 90, 0);

								// get the audio 
								GetComponent<AudioSource>().clip = (AudioClip) Resources.Load("Sounds/4-0");
								transform.GetComponent<AudioSource>().Play();
								iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("FourthAudio1"), "time", 40, "easetype",
										iTween.EaseType.linear));
								// The path takes 40 seconds and LoadMarwani waits 42, so
								// MarwanyNavigation loads about two seconds after the path ends.
								// Start's MarwanyNavigation branch then handles that scene.
								StartCoroutine(LoadMarwani());
						}
				}

				//do the projects in the old navigation
				else if (Application.loadedLevelName.Equals("OldNavigation"))
				{
						Debug.Log("i'm here");
				}

				// marwayniNavigation in case of 4th round
				else if (Application.loadedLevelName.Equals("MarwanyNavigation"))
				{
						Debug.Log("Marwani");
						// Snaps to a fixed pose yawed 180 degrees and plays Sounds/4_2 while
						// MoveInMarwani runs the three legs.
						transform.localPosition = new Vector3(36.36236f, -5.850102f, -168.1865f);
						transform.rotation = Quaternion.Euler(0, 180, 0);

						GetComponent<AudioSource>().clip = (AudioClip) Resources.Load("Sounds/4_2");
						transform.GetComponent<AudioSource>().Play();
						StartCoroutine(MoveInMarwani());
				}

				// qubaNavigation in case of 5th round
				else if (Application.loadedLevelName.Equals("QubaNavigation"))
				{
						// No position is set in this branch, so the Quba tour starts from wherever
						// the object sits; MoveInQuba snaps it only before legs 2 and 3.
						GetComponent<AudioSource>().clip = (AudioClip) Resources.Load("Sounds/2");
						transform.GetComponent<AudioSource>().Play();
						StartCoroutine(MoveInQuba());
				}
		}

		/// <summary>
		/// Each frame reissues iTween.LookTo with a 4-second turn time toward the current target.
		/// </summary>
		void Update()
		{
				// check the situation for the oldnavigation
				if (Application.loadedLevelName.Equals("OutDoorNavigation") && pathname.Equals("fifthAudio1"))
				{
						if (lookAtOld1)
						{
								iTween.LookTo(gameObject, lookOld1, 4f);
								Debug.Log("first");
						}
						else
						{
								iTween.LookTo(gameObject, lookOld2, 4f);
								Debug.Log("second");
						}

						// A new timer starts each frame. The first one sets lookAtOld1 false three
						// seconds in, and nothing sets it back, so lookOld2 stays the target from then on.
						StartCoroutine(SwitchLookTarget());

				}
		}

		private IEnumerator Waiting()
		{
				yield return new WaitForSeconds(10);
				isPlay = false;
		}

		private IEnumerator SwitchLookTarget()
		{
				yield return new WaitForSeconds(3);
				lookAtOld1 = false;
		}

		private IEnumerator LoadOldNavigation()
		{
				yield return new WaitForSeconds(15);
				// LoadLevelAsync loads OldNavigation in the background. In that scene, Start's
				// matching branch only logs.
				Application.LoadLevelAsync("OldNavigation");
		}

		private IEnumerator LoadMarwani()
		{
				yield return new WaitForSeconds(42);
				Application.LoadLevelAsync("MarwanyNavigation");
		}

		private IEnumerator ReplayAudio()
		{
				yield return new WaitForSeconds(0);
				audio.Play();
		}
		

		private IEnumerator MoveAlongPaths()
		{
				iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("FifthAudio"), "time", 150, "easetype",
						iTween.EaseType.linear));
				yield return new WaitForSeconds(75);
				iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("path2"), "time", 50, "easetype",
						iTween.EaseType.linear));
				yield return new WaitForSeconds(57);
				iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("path3"), "time", 10, "easetype",
						iTween.EaseType.linear));
		}

		/// <summary>
		/// Chains legs by waiting a little less than each leg's time. StartPath runs from 0 to 15
		/// s, but MarwaniPath2 starts at 14 s, and the last leg starts at 14 + 217 = 231 s.
		/// </summary>
		private IEnumerator MoveInMarwani()
		{
				iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("StartPath"), "time", 15, "easetype",
						iTween.EaseType.linear));
				yield return new WaitForSeconds(14);
				iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("MarwaniPath2"), "time", 220, "easetype",
						iTween.EaseType.linear));
				yield return new WaitForSeconds(217);
				// Snaps to a fixed point so Mhd3esaPath starts from a set position rather than
				// where the 220-second leg has reached after 217 seconds.
				transform.localPosition = new Vector3(115.649f, -8.053114f, -195.8773f);
				iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("Mhd3esaPath"), "time", 50, "easetype",
						iTween.EaseType.linear));

		}

		/// <summary>
		/// Seven legs start at 0, 66, 151, 262, 390, 431 and 445 seconds. For example, QubaPath4
		/// runs 150 s, but QubaPath5 starts 128 s after it, and the last leg ends at 445 + 80 = 525
		/// s.
		/// </summary>
		private IEnumerator MoveInQuba()
		{
				iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("QubaPath1"), "time", 65, "easetype",
						iTween.EaseType.linear));
				yield return new WaitForSeconds(66);
				transform.localPosition = new Vector3(33.72824f, 18.64488f, -12.33317f);
				iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("QubaPath2"), "time", 85, "easetype",
						iTween.EaseType.linear));
				yield return new WaitForSeconds(85);
				transform.localPosition = new Vector3(26.21843f, 8.739676f, -1.839519f);
				iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("QubaPath3"), "time", 110, "easetype",
						iTween.EaseType.linear));
				yield return new WaitForSeconds(111);
				iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("QubaPath4"), "time", 150, "easetype",
						iTween.EaseType.linear));
				yield return new WaitForSeconds(128);
				iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("QubaPath5"), "time", 50, "easetype",
						iTween.EaseType.linear));
				yield return new WaitForSeconds(41);
				iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("QubaPath6"), "time", 20, "easetype",
						iTween.EaseType.linear));
				yield return new WaitForSeconds(14);
				iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("QubaPath7"), "time", 80, "easetype",
						iTween.EaseType.linear));

		}


			
}
