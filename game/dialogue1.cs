/*
 * Runs a five-stage click-through conversation as a chain of integer flags. A trigger entry swaps
 * the game camera for the dialogue camera and sets entered to 100, and each OnGUI pass draws every
 * stage whose flag is at least 100. Every answer button in a stage takes 100 from that stage's
 * flag and adds 100 to the next one, so the answer picked never changes the path. The last button
 * hides the dialogue camera, shows the game camera again and leaves entered at -100, which the
 * trigger check then treats as finished.
 */
using UnityEngine;

public class dialogue1 : MonoBehaviour {

    /// <summary>
    /// Holds the stage-one flag and the end marker: 0 before the talk, 100 while stage one shows,
    /// and -100 after the final Ok.
    /// </summary>
    public int entered;
	public Camera dialoguecam;
	public Camera gamecam;
    public int ag;
	public int dialogue2 = 0;
	public int dialogue3 = 0;
	public int dialogue4 = 0;
	public int dialogue5 = 0;

	/// <summary>
	/// An entry opens the first stage, unless a stage is open or the dialogue has ended (entered
	/// is then below zero).
	/// </summary>
	void OnTriggerEnter  () {
		if (entered != 0 || dialogue2 + dialogue3 + dialogue4 + dialogue5 > 0) return;
		dialoguecam.enabled = true;
		gamecam.enabled = false;
		entered = entered + 100;

	}

	void OnGUI () {
		if (entered >= 100) 
		{
			GUI.Label (new Rect (800,300,2500,1000), "Are you enjoying your birthday party son ?" );
			
			GUI.Box (new Rect((Screen.width - 800) /2, (Screen.height - 700) /0.8f ,800,500), "Yes");
			
			// Buttons sit in a row at x = (Screen.width - 500)/2 plus steps of 150, which equals
			// their width, so they touch side by side. At 1920x1080 this gives x 710, 860, 1010
			// and 1160, and y (1080 + 50)/10 + 300 = 413 with integer division.
			if(GUI.Button(new Rect((Screen.width - 500) /2,(Screen.height + 050) /10 +300, 150, 40 ),"NO" ))
			{
				entered = entered -100;
				// The stage-two block below is tested after this one, so moving the 100 into
				// dialogue2 makes stage two draw in this same OnGUI call.
				dialogue2 = dialogue2 +100;
			}

			if(GUI.Button(new Rect((Screen.width - 200) /2,(Screen.height + 050) /10 +300, 150, 40 ),"Is it a party ? aaa..." ))
			{
				dialogue2 = dialogue2 +100;
				entered = entered -100;
			}

			if(GUI.Button(new Rect((Screen.width + 100) /2,(Screen.height + 050) /10 +300, 150, 40 ),"Not really" ))
			{
			dialogue2 = dialogue2 +100;
			entered = entered -100;
			}

			if(GUI.Button(new Rect((Screen.width + 400) /2,(Screen.height + 050) /10 +300, 150, 40 ),"..." ))
			{
			dialogue2 = dialogue2 +100;
			entered = entered -100;
			}
		}
		
		if (dialogue2 >= 100) 
		{
			GUI.Label (new Rect (800,300,2500,1000), "You know, we worked a lot to make your party so amazing ;)" );
			
			GUI.Box (new Rect((Screen.width - 800) /2, (Screen.height - 700) /0.8f ,800,500), "NO");
			
			if(GUI.Button(new Rect((Screen.width - 500) /2,(Screen.height + 050) /10 +300, 150, 40 ),"Yes, party is amazing !" ))
			{
				dialogue3 = dialogue3 +100;
				dialogue2 = dialogue2 -100;
			}
			
			if(GUI.Button(new Rect((Screen.width - 200) /2,(Screen.height + 050) /10 +300, 150, 40 ),"Where is my gift ?" ))
			{
				dialogue3 = dialogue3 +100;
				dialogue2 = dialogue2 -100;
			}
			
			if(GUI.Button(new Rect((Screen.width + 100) /2,(Screen.height + 050) /10 +300, 150, 40 ),"I love you daddy !" ))
			{
				dialogue3 = dialogue3 +100;
				dialogue2 = dialogue2 -100;
			}
			
			if(GUI.Button(new Rect((Screen.width + 400) /2,(Screen.height + 050) /10 +300, 150, 40 ),"..." ))
			{
				dialogue3 = dialogue3 +100;
				dialogue2 = dialogue2 -100;
			}
		}

		if (dialogue3 >= 100) 
		{
			GUI.Label (new Rect (800,300,2500,1000), "Hey ! Your surprise is in the kitchen. Do not miss any dialogue on your way." );
			
			
			if(GUI.Button(new Rect((Screen.width - 500) /2,(Screen.height + 050) /10 +300, 150, 40 ),"???" ))
			{
				dialogue4 = dialogue4 +100;
				dialogue3 = dialogue3 -100;
			}
			
			if(GUI.Button(new Rect((Screen.width - 200) /2,(Screen.height + 050) /10 +300, 150, 40 ),"ok." ))
			{
				dialogue4 = dialogue4 +100;
				dialogue3 = dialogue3 -100;
			}
			
			if(GUI.Button(new Rect((Screen.width + 100) /2,(Screen.height + 050) /10 +300, 150, 40 ),"no,yes." ))
			{
				dialogue4 = dialogue4 +100;
				dialogue3 = dialogue3 -100;
			}
			
			if(GUI.Button(new Rect((Screen.width + 400) /2,(Screen.height + 050) /10 +300, 150, 40 ),"..." ))
			{
				dialogue4 = dialogue4 +100;
				dialogue3 = dialogue3 -100;
			}
		}

		if (dialogue4 >= 100) 
		{
			GUI.Label (new Rect (800,300,2500,1000), "I love you son. " );
			GUI.Label (new Rect (800,320,2500,1000), "I love myself too." );
			
			if(GUI.Button(new Rect((Screen.width - 500) /2,(Screen.height + 050) /10 +300, 150, 40 ),"I love you too." ))
			{
				dialogue5 = dialogue5 +100;
				dialogue4 = dialogue4 -100;
			}
			
			if(GUI.Button(new Rect((Screen.width - 200) /2,(Screen.height + 050) /10 +300, 150, 40 ),"..." ))
			{
				dialogue5 = dialogue5 +100;
				dialogue4 = dialogue4 -100;
			}
			
			if(GUI.Button(new Rect((Screen.width + 100) /2,(Screen.height + 050) /10 +300, 150, 40 ),"..." ))
			{
				dialogue5 = dialogue5 +100;
				dialogue4 = dialogue4 -100;
			}
			
			if(GUI.Button(new Rect((Screen.width + 400) /2,(Screen.height + 050) /10 +300, 150, 40 ),"..." ))
			{
				dialogue5 = dialogue5 +100;
				dialogue4 = dialogue4 -100;
			}
		}

		if (dialogue5 >= 100) 
		{
			GUI.Label (new Rect (800,320,2500,1000), "GO GO GO !" );
			
			if(GUI.Button(new Rect((Screen.width - 500) /2,(Screen.height + 050) /10 +300, 150, 40 ),"Ok" ))
			{
				dialogue5 = dialogue5 -100;
				// Lowering entered to -100 rather than 0 keeps the trigger's entered != 0 check
				// from starting the conversation again.
				entered = entered -100;
				dialoguecam.enabled = false;
				gamecam.enabled = true;
			}
		}
	}

	/// <summary>
	/// Shows the game camera and hides the dialogue camera, the same camera state the final Ok
	/// leaves.
	/// </summary>
	public void  Main (){
		dialoguecam.enabled = false;
		gamecam.enabled = true;
	}
}
