/*
 * Once completed is 60 or more, draws a quest panel with an Ok button that loads the scene at
 * build index level. The panel sits inside a GUI matrix scaled from a 1920x1080 layout.
 */
using UnityEngine;

public class doorcount : MonoBehaviour {
	
	public float native_width; 
	public float native_height;
	public int level;
	public int completed;

	public doorcount()
	{
        native_width = 1920;
        native_height = 1080;
        
    }	
	void OnGUI() 
	{
		// Screen.width is an int but native_width is a float, so this divides in floating point,
		// e.g. 1280/1920 = 0.667.
		float scl_x = Screen.width/native_width; 
		float scl_y = Screen.height/native_height; 
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1));
		if (completed >= 60) 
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
