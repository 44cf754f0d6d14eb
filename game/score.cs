/*
 * Adds one to the score of the hit component on player for every trigger entry, with no cap or
 * repeat guard.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class score : MonoBehaviour
{
	public UnityEngine.GameObject player;
	public hit st;

	public virtual void Start()
	{
		this.st = (hit) this.player.GetComponent(typeof(hit));
	}

	public virtual void OnTriggerEnter()
	{
		this.st.score = this.st.score + 1;
	}

	public virtual void Main()
	{
	}
}
