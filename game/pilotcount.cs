using UnityEngine;

/// <summary>
/// Counts finished conversations: each one raises finished by 100.
/// </summary>
public class pilotcount : MonoBehaviour {

	public int finished;
}
