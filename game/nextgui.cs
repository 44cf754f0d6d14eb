/*
 * Each trigger entry adds 100 to pressed. From the first entry on, a scaled quest panel stays up
 * with an Ok button that loads the scene at build index level, and further entries only raise
 * pressed without changing anything on screen.
 */
using UnityEngine;

public class nextgui : MonoBehaviour {

	public float native_width; 
	public float native_height;
	public int level;
	public int pressed = 0;
	public nextgui()
	{
        native_width = 1920;
        native_height = 1080;
        
    }	
	void OnTriggerEnter()
		{
		pressed += 100;
	}
		
	void OnGUI() 
	{
		float scl_x = Screen.width/native_width; 
		float scl_y = Screen.height/native_height; 
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1));
		if (pressed >= 100) 
		{
			GUI.Box(new Rect((Screen.width - 2000) /2, (Screen.height - 700) /0.8f ,8000,5000), "quest");
			GUI.Label (new Rect (900,700,1000,1000), "Ok, let's go" );
		if(GUI.Button(new Rect((Screen.width + 100) /2,(Screen.height + 300) /10 +300, 100, 100 ),"Ok" ))
		{
				Application.LoadLevel(level);
		}
		}
	}
	
	public void  Main (){}
}
