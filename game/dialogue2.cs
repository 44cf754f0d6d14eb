/*
 * Runs a one-time father dialogue when the player enters a trigger. Entering swaps the game camera
 * for the dialogue camera, reduces the cursor script's able value and opens the first screen.
 * OnGUI steps through a fixed chain of screens, each held open by a counter at 100, and every
 * button on a screen moves that 100 on to the next counter, so the choice made never changes the
 * path. The last screen restores the cameras, destroys the zombie object and adds 100 to counters
 * on the pilot and player components. Awake must find those components before the trigger fires.
 */
using UnityEngine;
[System.Serializable]
public class dialogue2 : MonoBehaviour{
	public float native_width = 1920;
    public float native_height = 1080;
    public GameObject pilot;
	public pilotcount fn;
	public GameObject zombie;
	/// <summary>
	/// Each step counter (entered, aj, dialogue3 to dialogue5) is 0 or 100 during play, and at most
	/// one of them is 100 at a time.
	/// </summary>
	public int entered = 0 ;
	/// <summary>
	/// Set to 100 by the last screen, which keeps both the trigger and the first screen closed
	/// afterwards.
	/// </summary>
	public int unentered = 0;
	public int complete1=0;
	public int aj;
	public int dialogue3;
	public int dialogue4;
	public int dialogue5;
	public int dialogue6;
	public int dialogue7;
	public int dialogue8;
	public int dialogue9;
	public int dialogue10;
	public Camera gamecam;
	public Camera dial;
	public GameObject player;
	public lockcursor st;
	public quest2 st2;
	void Awake(){
		fn = (pilotcount)pilot.GetComponent(typeof(pilotcount));
		st = (lockcursor)player.GetComponent(typeof(lockcursor));
		st2 = (quest2)player.GetComponent(typeof(quest2));
	}
	public virtual void OnTriggerEnter(){
		// Nothing while a screen is open or once the dialogue has ended.
		if (unentered > 0 || entered + aj + dialogue3 + dialogue4 + dialogue5 > 0) return;
		entered += 100;
		// Paired with the += 100 on the last screen, so an able of 0 reads -100 while the dialogue
		// is open and 0 again after it.
		st.able -= 100;
		gamecam.enabled = false;
		dial.enabled=true;
	}
	public virtual void OnGUI(){
		float scl_x = Screen.width/native_width;
		float scl_y = Screen.height/native_height;
		// Scales the layout from 1920x1080 to the actual screen, so a 3840x2160 screen gives
		// scl_x=2 and scl_y=2 and every Rect below doubles.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero,Quaternion.identity,new Vector3(scl_x,scl_y,1));
		// The unentered check keeps the first screen hidden even if entered were raised again
		// after the dialogue.
		if (entered >=100&&unentered<=0){
			GUI.Label(new Rect(900,600,2500,1000),"Hey ! Are you enjoying your birthday party son ?");
			GUI.Box(new Rect((Screen.width-2000)/2,(Screen.height-700)/0.8f,8000,5000),"Father");
			if(GUI.Button(new Rect((Screen.width-500)/2,(Screen.height+3000)/10+300,150,40),"Fuck you")){
				entered -= 100;
				aj += 100;
			}
			if(GUI.Button(new Rect((Screen.width-200)/2,(Screen.height+3000)/10+300,150,40),"Yes")){
				aj += 100;
				entered -= 100;
			}
			if(GUI.Button(new Rect(((Screen.width+100)/2),(Screen.height+3000)/10+300,150,40),"No")){
				aj += 100;
				entered-= 100;
			}
			if(GUI.Button(new Rect(((Screen.width+400)/2),(Screen.height+3000)/10+300,150,40),"...")){
				aj += 100;
				entered -= 100;
			}
		}
		// The blocks are tested in order, so a click that moves 100 into aj lets this screen draw
		// within the same OnGUI call.
		if (aj >=100){
			GUI.Label(new Rect(900,600,2500,1000),"We worked a lot to make this day amazing for you =D");
			GUI.Box(new Rect((Screen.width-2000)/2,(Screen.height-700)/0.8f,8000,5000),"Father");
			if(GUI.Button(new Rect((Screen.width-500)/2,(Screen.height+3000)/10+300,150,40),"Thank you")){
				dialogue3+=100;
				aj-=100;
			}
			if(GUI.Button(new Rect((Screen.width-200)/2,(Screen.height+3000)/10+300,150,40),"ok")){
				dialogue3+=100;
				aj-=100;
			}
			if(GUI.Button(new Rect(((Screen.width+100)/2),(Screen.height+3000)/10+300,150,40),"This is awful")){
				dialogue3+=100;
				aj-=100;
			}
			if(GUI.Button(new Rect(((Screen.width+400)/2),(Screen.height+3000)/10+300,150,40),"...")){
				dialogue3+=100;
				aj-=100;
			}
		}
		if (dialogue3 >=100){
			GUI.Label(new Rect(900,600,2500,1000),"...");
			if(GUI.Button(new Rect((Screen.width-500)/2,(Screen.height+3000)/10+300,150,40),"I love you daddy")){
				dialogue4+=100;
				dialogue3-=100;
			}
			if(GUI.Button(new Rect((Screen.width-200)/2,(Screen.height+3000)/10+300,150,40),"Thank you")){
				dialogue4+=100;
				dialogue3-=100;
			}
			if(GUI.Button(new Rect(((Screen.width+100)/2),(Screen.height+3000)/10+300,150,40),"I will go")){
				dialogue4+=100;
				dialogue3-=100;
			}
			if(GUI.Button(new Rect(((Screen.width+400)/2),(Screen.height+3000)/10+300,150,40),"...")){
				dialogue4+=100;
				dialogue3-=100;
			}
		}
		if (dialogue4>=100){
			GUI.Label(new Rect(900,600,2500,1000),"We have prepared something special for you. Go to the kitchen.");
			GUI.Label(new Rect(900,670,2500,1000),"=D");
			if(GUI.Button(new Rect((Screen.width-500)/2,(Screen.height+3000)/10+300,150,40),"ok")){
				dialogue5+=100;
				dialogue4-=100;
			}
			if(GUI.Button(new Rect((Screen.width-200)/2,(Screen.height+3000)/10+300,150,40),"yes")){
				dialogue5+=100;
				dialogue4-=100;
			}
			if(GUI.Button(new Rect(((Screen.width+100)/2),(Screen.height+3000)/10+300,150,40),"maybe")){
				dialogue5+=100;
				dialogue4-=100;
			}
			if(GUI.Button(new Rect(((Screen.width+400)/2),(Screen.height+3000)/10+300,150,40),"...")){
				dialogue5+=100;
				dialogue4-=100;
			}
		}
		// Unlike the earlier screens, this one has a single button, which ends the dialogue.
		if (dialogue5 >=100){
			GUI.Label(new Rect(900,600,2500,1000),"GO GO GO to the kitchen");
			if(GUI.Button(new Rect((Screen.width-500)/2,(Screen.height+3000)/10+300,150,40),"Ok")){
				dialogue5 -=100;
				// Brings entered from 100 back to 0, which it already is after the first screen,
				// so it ends at -100.
				entered -= 100;
				gamecam.enabled = true;
				dial.enabled=false;
				unentered+=100;
				Destroy(zombie);
				fn.finished+=100;
				st.able += 100;
				st2.complete1+=100;
				}
		}
	}
	/// <summary>
	/// Sets the same camera state that the last screen leaves behind: game view on, dialogue view
	/// off.
	/// </summary>
	public virtual void Main(){
		gamecam.enabled = true;
		dial.enabled = false;
	}
}
