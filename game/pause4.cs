/*
 * Pauses on Escape by setting menu and freezing Time.timeScale at 0. It then draws a menu whose
 * buttons are Continue, Menu (which loads scene 0) and restart (which reloads the current scene).
 */
using UnityEngine;

public class pause4 : MonoBehaviour {
    public int level;
    public bool menu;
    

    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            menu = true;
            Time.timeScale = 0;
        }
    }
    public void OnGUI()
    {
        if (menu == true)
        {
            
            GUI.Box(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 300, 300, 300), "Menu");

			if (GUI.Button(new Rect(Screen.width / 2 -140, Screen.height / 2 -270, 280, 80), "Continue")) 
            {
                menu = false;
                Time.timeScale = 1;
			}

			if (GUI.Button(new Rect(Screen.width / 2 -140, Screen.height / 2 -180, 280, 80), "Menu")) 
            {
                // timeScale is global and stays at 0 across a scene load unless it is reset, so
                // each of the three buttons sets it back to 1 first.
                Time.timeScale = 1;
                Application.LoadLevel(0);
			}

			if (GUI.Button(new Rect(Screen.width / 2 -140, Screen.height / 2 -90, 280, 80), "restart")) 
			{
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevel);
			}

        }
        
    }

	public void  Main (){}
}
