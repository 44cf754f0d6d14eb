/*
 * Always draws a next button that loads the scene at build index level, scaled from a 1920x1080
 * layout. At that size the button sits at x (1920 + 1000)/2 = 1460, y 438.
 */
using UnityEngine;

public class extranext : MonoBehaviour {
	
	public float native_width; 
	public float native_height;
	public int level;
	
	public extranext()
	{
        native_width = 1920;
        native_height = 1080;
        
    }		
	void OnGUI() 
	{
		float scl_x = Screen.width/native_width; 
		float scl_y = Screen.height/native_height; 
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1));
		if(GUI.Button(new Rect((Screen.width + 1000) /2,(Screen.height + 300) /10 +300, 100, 100 ),"next" ))
		{
			Application.LoadLevel(level);
		}
	}
	
	public void  Main (){}
}
