using UnityEngine;

/// <summary>
/// The catering stock: amount1 bread, amount2 cola, amount3 meals. fridge fills it and passenger
/// takes from it.
/// </summary>
public class inventory : MonoBehaviour {

	public int amount1;
	public int amount2;
	public int amount3;
}
