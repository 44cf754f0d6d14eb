/*
 * Keeps the mouse cursor visible by setting it at start and every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class show : MonoBehaviour
{
	public void Start()
	{
		Screen.showCursor = true;
	}

	public void Update()
	{
		Screen.showCursor = true;
	}

	public void Main()
	{
		Screen.showCursor = true;
	}
}
