/*
 * Draws the control help as a dark purple label near the top-left corner on every GUI pass, with
 * no state and no input handling.
 */
using System;
using UnityEngine;

[Serializable]
public class text : MonoBehaviour{

	
	 virtual public void  OnGUI (){
		
		GUI.contentColor = new Color (0.1f, 0, 0.1f);
		GUI.Label(new Rect(32,48,320,110),"ctrl to accellerate, shift to deccellerate \nup down left right to change direction\nExit with Alt+f4 or ESC\nrestart level with F2\n\nFor Debug press 1 above the letters. \nThis brings you to height 200 with speed 700");
		}
	
}
