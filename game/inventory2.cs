/*
 * While amount1 is at least 1, shows an equip button that moves objecttobuy to wheretoplace's
 * position and uses up one unit. The button disappears once amount1 falls below 1.
 */
using UnityEngine;

public class inventory2 : MonoBehaviour {

	public Texture atexture;
	public Texture btexture;
	public Texture ctexture;
	public int amount1;
	public int amount2 = 0;
	public int amount3 = 0;
	public GameObject objecttobuy;
	public GameObject wheretoplace;
	public int opened = 0;
	
	void OnGUI()
	{
		
		if (amount1 >= 1) {
			if (GUI.Button (new Rect ((Screen.width - 300) / 2, (Screen.height + 3800) / 10 + 200, 100, 40), "equip")) {
				objecttobuy.transform.position = wheretoplace.transform.position;
				amount1--;
			}
		}			
}

	public void  Main (){}
}
