// Replacement for the iTween animation plug-in: Hash, MoveTo along a path at even speed, LookTo
// and EaseType.linear. The running tween is a component on the
// moved object; a new move or look replaces the one running.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear
	}

	private Vector3[] movePath;
	private float moveTime;
	private float moveElapsed;
	private Vector3 lookFrom;
	private Vector3 lookTo;
	private float lookTime;
	private float lookElapsed = -1f;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hashtable = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hashtable[args[i]] = args[i + 1];
		}
		return hashtable;
	}

	private static iTween Of(GameObject target)
	{
		iTween tween = target.GetComponent<iTween>();
		return tween ?? target.AddComponent<iTween>();
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Vector3[] path = args["path"] as Vector3[];
		if (path == null || path.Length == 0)
		{
			return;
		}
		iTween tween = Of(target);
		// As iTween's movetopath, the move starts from where the object stands.
		tween.movePath = new Vector3[path.Length + 1];
		tween.movePath[0] = target.transform.position;
		path.CopyTo(tween.movePath, 1);
		tween.moveTime = System.Convert.ToSingle(args["time"]);
		tween.moveElapsed = 0f;
	}

	public static void LookTo(GameObject target, Vector3 looktarget, float time)
	{
		iTween tween = Of(target);
		tween.lookFrom = target.transform.eulerAngles;
		tween.lookTo = Quaternion.LookRotation(looktarget - target.transform.position).eulerAngles;
		tween.lookTime = time;
		tween.lookElapsed = 0f;
	}

	/// <summary>
	/// The point at the given share of the path's whole length.
	/// </summary>
	private static Vector3 PointAt(Vector3[] path, float share)
	{
		float length = 0f;
		for (int i = 1; i < path.Length; i++)
		{
			length += Vector3.Distance(path[i - 1], path[i]);
		}
		float left = share * length;
		for (int i = 1; i < path.Length; i++)
		{
			float leg = Vector3.Distance(path[i - 1], path[i]);
			if (left <= leg && leg > 0f)
			{
				return Vector3.Lerp(path[i - 1], path[i], left / leg);
			}
			left -= leg;
		}
		return path[path.Length - 1];
	}

	private void Update()
	{
		if (movePath != null)
		{
			moveElapsed += Time.deltaTime;
			transform.position = PointAt(movePath, moveTime > 0f ? Mathf.Clamp01(moveElapsed / moveTime) : 1f);
			if (moveElapsed >= moveTime)
			{
				movePath = null;
			}
		}
		if (lookElapsed >= 0f)
		{
			lookElapsed += Time.deltaTime;
			float share = lookTime > 0f ? Mathf.Clamp01(lookElapsed / lookTime) : 1f;
			transform.eulerAngles = new Vector3(Mathf.LerpAngle(lookFrom.x, lookTo.x, share), Mathf.LerpAngle(lookFrom.y, lookTo.y, share), Mathf.LerpAngle(lookFrom.z, lookTo.z, share));
			if (share >= 1f)
			{
				lookElapsed = -1f;
			}
		}
	}
}
