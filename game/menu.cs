/*
 * Draws the main menu and uses mini and window to choose which panel shows. The mode buttons load
 * fixed build indices. Coming soon raises mini to 100, which swaps in a second list of modes, and
 * that list's back button lowers mini again. window values 1 and 2 show an options box and a
 * credits box, each with a Back button that sets window to 0.
 */
using UnityEngine;

public class menu : MonoBehaviour {
 
	public  int mini = 0;
	public int window = 0;

	public void OnGUI()
	{
	// The main list needs both window 0 and mini at or below 0. With mini at 100, only the second
	// list draws, in the same positions.
	if (window == 0 && mini <= 0) {
			GUI.Box (new Rect (Screen.width / 2 -100, Screen.height / 2 - 100, 200, 300), "Main menu");
				if (GUI.Button (new Rect (Screen.width / 2 -90, Screen.height / 2 -80, 180, 40), "Casual mode part 1")) {
			Application.LoadLevel (1);
			}
				if (GUI.Button (new Rect (Screen.width / 2 -90, Screen.height / 2 -20, 180, 40), "Casual mode part 2")) {
			Application.LoadLevel (114);

			}
				if (GUI.Button (new Rect (Screen.width / 2 -90, Screen.height / 2 + 40, 180, 40), "Realistic mode")) {
			Application.LoadLevel (203);
			}
				if (GUI.Button (new Rect (Screen.width / 2 -90, Screen.height / 2 + 100, 180, 40), "Northwind mode")) {
			Application.LoadLevel (230);			}
				if (GUI.Button (new Rect (Screen.width / 2 -90, Screen.height / 2 +160, 180, 40), "Coming soon")) {
					mini +=100;
				}
				if (GUI.Button (new Rect (Screen.width / 2 -90, Screen.height / 2 + 220, 180, 40), "Exit")) {
			Application.Quit ();
		}
				
		}		
		if (window == 1) {
			GUI.Box (new Rect (Screen.width / 2 -100, Screen.height / 2 - 100, 200, 180), "Options");
				if (GUI.Button (new Rect (Screen.width / 2 -90, Screen.height / 2 + 40, 180, 30), "Back")) {
					window = 0;
				}
				
			
		}
		if (window == 2) {
			GUI.Box (new Rect (Screen.width / 2 -100, Screen.height / 2 - 100, 200, 180), "Copyright by Northwind Studio");
				if (GUI.Button (new Rect (Screen.width / 2 -90, Screen.height / 2 + 40, 180, 30), "Back")) {
					window = 0;
				}
				
			
		}	
		if (mini >= 100) 
		{
				if (GUI.Button (new Rect (Screen.width / 2 -90, Screen.height / 2 -80, 180, 40), "Terracts mode")) {
					Application.LoadLevel (190);
				}
				if (GUI.Button (new Rect (Screen.width / 2 -90, Screen.height / 2 -20, 180, 40), "Drive mode")) {
						
					Application.LoadLevel (54);
				}
				if (GUI.Button (new Rect (Screen.width / 2 -90, Screen.height / 2 + 40, 180, 40), "back")) {
							
					mini -=100;
				}
		}
				
	}

	public void  Main (){}
}
