/*
 * A MonoBehaviour whose constructor, Start, OnGUI and InitializeListGameCards do nothing.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour
{
	public GUIManager()
	{
	}

	public void InitializeListGameCards()
	{
	}

	public void Start()
	{
	}

	public void OnGUI()
	{
	}
}
