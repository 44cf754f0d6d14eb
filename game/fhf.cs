/*
 * Shows a thank-you quest panel with one button, drawn on every GUI pass until that button hides
 * it.
 */
using UnityEngine;

public class fhf : MonoBehaviour {
    
    void OnGUI()
    {
        // At a screen height of 1080 the box top sits at (1080-700)/0.8 = 475.
        GUI.Box(new Rect((Screen.width - 300) /2, (Screen.height - 700) /0.8f ,800,500), "quest");
        GUI.Label (new Rect (900,700,1000,1000), "Thank you my dear, compartment is so clean now !" );
		// The button closes the panel by disabling this script.
		if(GUI.Button(new Rect((Screen.width + 100) /2,(Screen.height - 300) /10 +300, 100, 100 ),"Not at all" ))
		{
			enabled = false;
		}        
    }

	public void  Main (){}
}
