/*
 * Presents a moral choice when something enters the trigger. The entry sets entered to 100 and
 * takes 100 from the lockcursor component on quadra, which hides its buttons. Be honest and Fix
 * each swap the main textures of tv1 to tv3 and move either norm or prison to its marker's
 * position, then pass 100 from entered to dialogue2. The follow-up ok clears dialogue2 and returns
 * the 100 to lockcursor.able, which puts both counters back at 0, so another entry opens the
 * choice again.
 */
using UnityEngine;

public class mec1 : MonoBehaviour {
	
	public float native_width; 
	public float native_height;
	public GameObject norm;
	public GameObject prison;
	public GameObject prisonposition;
	public GameObject normposition;
	public Texture bumpMap1;
	public Texture bumpMap2;
	public Texture bumpMap3;
	public Texture bumpMap4;
	public Texture bumpMap5;
	public Texture bumpMap6;
	public GameObject tv1;
	public GameObject tv2;
	public GameObject tv3;
	public GameObject quadra;
	public lockcursor st;
	public string text = "Quest";
	public int entered;
	public int unentered = 0;
	public int dialogue2 = 0;
	public int dialogue3 = 0;
	public int dialogue4 = 0;
	public int dialogue5 = 0;
	public int dialogue6 = 0;
	public int dialogue7 = 0;
	public int dialogue8 = 0;
	public int dialogue9 = 0;
	public int dialogue10 = 0;
	
	public mec1()
	{
        native_width = 1920;
        native_height = 1080;
        
    }	
	/// <summary>
	/// Looks up lockcursor on quadra and replaces any st set in the Inspector. quadra must be
	/// assigned before Awake, or this line throws and every later use of st fails.
	/// </summary>
	void Awake () {
        st = (lockcursor)quadra.GetComponent(typeof(lockcursor));
	}
	void OnTriggerEnter  () {
		// Nothing while the choice or its follow-up is open.
		if (entered + dialogue2 > 0) return;
		entered = entered +100;
		st.able = st.able -100;
		
	}
	void OnGUI () {
		float scl_x = Screen.width/native_width; 
		float scl_y = Screen.height/native_height; 
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1));
		// unentered stays 0 unless it is set from outside the class. Any positive value hides the
		// choice while entered stays at 100.
		if (entered >= 100 && unentered <= 0) 
		{
						GUI.Label (new Rect (900, 650, 2500, 1000), "It looks like airscrew does not work. Your character knows that usually in such " );
						GUI.Label (new Rect (900, 670, 2500, 1000), "situations mechanics change the airscrews. But ! Your character has bad financial situation  " );
						GUI.Label (new Rect (900, 690, 2500, 1000), "now. You can fix the airscrew and put all the 100 000$ into your pocket. What will you do ? " );

												
						GUI.Box (new Rect ((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000, 5000), text);
						
						// The rows use (Screen.height + 3200)/10 + 300, which is 728 at a height
						// of 1080, before the 1920x1080 matrix scaling is applied.
						if (GUI.Button (new Rect ((Screen.width - 500) / 2, (Screen.height + 3200) / 10 + 300, 150, 40), "Be honest")) {
								entered = entered - 100;
								dialogue2 = dialogue2 + 100;
								tv1.renderer.material.mainTexture = bumpMap1;
								tv2.renderer.material.mainTexture = bumpMap2;
								tv3.renderer.material.mainTexture = bumpMap3;
								norm.transform.position = normposition.transform.position;
						}
						
						if (GUI.Button (new Rect ((Screen.width - 200) / 2, (Screen.height + 3200) / 10 + 300, 150, 40), "Fix")) {
							dialogue2 = dialogue2 + 100;
							entered = entered - 100;
								tv1.renderer.material.mainTexture = bumpMap4;
								tv2.renderer.material.mainTexture = bumpMap5;
								tv3.renderer.material.mainTexture = bumpMap6;
								prison.transform.position = prisonposition.transform.position;
	
						}

						
						
				}
		
				// Both answers lead to this one follow-up, which closes on ok and gives back the
				// 100 taken from lockcursor.
				if (dialogue2 >= 100) 
				{
				GUI.Label (new Rect (800,300,2500,1000), "Now go and watch the result you got on your TVset." );
						
				GUI.Box (new Rect((Screen.width - 2000) /2, (Screen.height - 700) /0.8f ,8000,5000), text);
						
				if(GUI.Button(new Rect((Screen.width - 500) /2,(Screen.height + 050) /10 +300, 150, 40 ),"ok" ))
				{
					dialogue2 = dialogue2 -100;
					st.able = st.able +100;
				}
					
				}
		}

	public void  Main (){}
}
