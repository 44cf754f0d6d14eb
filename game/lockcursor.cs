/*
 * Shows ten Lock Cursor buttons, each of which locks the cursor, gated by the able counter. At 100
 * or more the buttons and a disable toggle show, at 0 or less only an enable toggle shows, and
 * values in between show nothing. mec1 subtracts 100 while its panel is open, which leaves only
 * the enable toggle on screen.
 */
using UnityEngine;

public class lockcursor : MonoBehaviour {
	
	public float native_width; 
	public float native_height;
	public int able = 100;
	
	public lockcursor()
	{
        native_width = 1920;
        native_height = 1080;
        
    }	
	void OnGUI() 
	{
		if (able >= 100) 
		{
			if(GUI.Button(new Rect(10,70,200,30),"disable [lockcursor] UI")) able -= 100;				
			float scl_x = Screen.width/native_width; 
			float scl_y = Screen.height/native_height; 
			GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1));

			if(GUI.Button(new Rect(770,550,100,30),"Lock Cursor")) Screen.lockCursor = true;
			if(GUI.Button(new Rect(100,550,100,30),"Lock Cursor")) Screen.lockCursor = true;
			if(GUI.Button(new Rect(1100,550,100,30),"Lock Cursor")) Screen.lockCursor = true;
			if(GUI.Button(new Rect(1500,550,100,30),"Lock Cursor")) Screen.lockCursor = true;
			if(GUI.Button(new Rect(900,300,100,30),"Lock Cursor")) Screen.lockCursor = true;
			if(GUI.Button(new Rect(900,400,100,30),"Lock Cursor")) Screen.lockCursor = true;
			if(GUI.Button(new Rect(900,150,100,30),"Lock Cursor")) Screen.lockCursor = true;
			if(GUI.Button(new Rect(900,650,100,30),"Lock Cursor")) Screen.lockCursor = true;
			if(GUI.Button(new Rect(900,480,100,30),"Lock Cursor")) Screen.lockCursor = true;
			if(GUI.Button(new Rect(900,750,100,30),"Lock Cursor")) Screen.lockCursor = true;
		}		
		// Both toggles move able by 100 at a time. From -100, for example after mec1's subtraction
		// while the buttons are already disabled, enable only brings able to 0, so this branch
		// keeps showing.
		if (able <= 0) 
		{
			if(GUI.Button(new Rect(10,70,200,30),"enable [lockcursor] UI")) able += 100;				
		}
	}
	
	public void  Main (){}
}
