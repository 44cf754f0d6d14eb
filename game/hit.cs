using UnityEngine;

/// <summary>
/// The player's points; score adds one per trigger entry.
/// </summary>
public class hit : MonoBehaviour {

	public int score;
}
