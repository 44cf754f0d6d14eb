/*
 * Runs the same four-stage bandit conversation as banditchat, started from OnTriggerEnter and
 * drawn stage by stage in OnGUI. Each stage counter holds 100 only while that stage shows, and
 * every button moves that 100 to the next counter. All four buttons in a stage lead to the same
 * place. The closing button destroys zombie and adds 100 both to the pilot's pilotcount finished
 * value and to quest2's complete1. Start must have fetched fn, st and st2 before the closing
 * click.
 */
using UnityEngine;

public class banditchat2 : MonoBehaviour 
{
	public float native_width = 1920;
	public float native_height = 1080;
	
	public GameObject pilot;
	/// <summary>
	/// fn is the pilotcount on pilot. Only the closing button uses it, adding 100 to its finished
	/// value.
	/// </summary>
	public pilotcount fn;
	public GameObject zombie;
	/// <summary>
	/// entered is 100 while the first stage shows, and unentered becomes 100 at the end. entered is
	/// left at -100 afterwards, so unentered is what keeps the trigger closed.
	/// </summary>
	public int entered = 0;	
	public int unentered = 0;
	public int complete1 = 0;
	
	/// <summary>
	/// dialogue2 to dialogue5 are the later stages. Since each click moves rather than adds 100, at
	/// most one of them is 100 at a time.
	/// </summary>
	public int dialogue2 = 0;
	public int dialogue3= 0;
	public int dialogue4= 0;
	public int dialogue5= 0;		
	public int dialogue6= 0;	
	public int dialogue7= 0;		
	public int dialogue8 = 0;		
	public int dialogue9= 0;	
	public int dialogue10= 0;		

	public GameObject player;		
	public lockcursor st;		
	public quest2 st2;		
	
	void Start()
	{
		// Each as cast gives null if the object lacks that component. st is used on entry and at
		// the close, while fn and st2 are used only at the close.
		fn = pilot.GetComponent(typeof(pilotcount)) as pilotcount;
	
		st = player.GetComponent(typeof(lockcursor)) as lockcursor;
		st2 = player.GetComponent(typeof(quest2)) as quest2;
	}
	
	void OnTriggerEnter() 
	{
	    // There is no quest check here. An entry starts the dialogue, adds 100 to entered and
	    // takes 100 from st.able, unless a stage is open or the dialogue has ended.
	    if(unentered > 0 || entered + dialogue2 + dialogue3 + dialogue4 + dialogue5 > 0) return;
	    entered     += 100;
		st.able -= 100;	
  	}
	
	
	void OnGUI() 
	{
		// The int width divided by the float native width gives a fractional ratio. At 3840x2160
		// both ratios are 2, so the fixed rects below scale from a 1920x1080 layout.
		float ratioX = Screen.width / native_width;
		float ratioY = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(ratioX, ratioY, 1));
				
		// The blocks run in order within one OnGUI call, so the stage a click opens draws in the
		// same pass.
		if(entered >= 100 && unentered <= 0 )
		{
      		GUI.Label(new Rect(900, 650, 2500, 1000), "Hey... Friend... Please, do not arrest me");
			// At 1920x1080 the box's corner is at (-40, 475), computed as (1920-2000)/2 and
			// 380/0.8, and its 8000x5000 size runs off screen.
			GUI.Box(new Rect((Screen.width - 2000) / 2 , (Screen.height - 700) / 0.8f, 8000, 5000), "Bandit");
			
			// At 1920 wide the four buttons start at x = 710, 860, 1010 and 1160, side by side at
			// width 150, on y = 4080/10 + 300 = 708.
			if (GUI.Button(new Rect((Screen.width - 500) / 2 , (Screen.height + 3000) / 10 + 300, 150, 40), "Fuck you")) 
			{
				entered  -= 100;
				dialogue2 += 100;
       			
    		}	
			if (GUI.Button(new Rect((Screen.width - 200) / 2 , (Screen.height + 3000) / 10 + 300, 150, 40), "You go with me")) 
			{
				dialogue2 += 100;
				entered -= 100;				
    		}	
			if (GUI.Button(new Rect((Screen.width + 100) / 2 , (Screen.height + 3000) / 10 + 300, 150, 40), "You're a son of bitch")) 
			{
				dialogue2 += 100;
				entered -= 100;				
    		}	
			if (GUI.Button(new Rect((Screen.width + 400) / 2 , (Screen.height + 3000) / 10 + 300, 150, 40), "...")) 
			{
				dialogue2 += 100;
				entered -= 100;				
    		}	
		}
			
			if(dialogue2 >= 100)
		{
      		GUI.Label(new Rect(900, 650, 2500, 1000), "Hey, money ? Fame ? Girls ? What do you want ?");
			GUI.Box(new Rect((Screen.width - 2000) / 2 , (Screen.height - 700) / 0.8f, 8000, 5000), "Bandit");
			
			if (GUI.Button(new Rect((Screen.width - 500) / 2 , (Screen.height + 3000) / 10 + 300, 150, 40), "What a fuck ?")) 
			{
				dialogue3  += 100;
				dialogue2 -= 100;
       			
    		}	
			if (GUI.Button(new Rect((Screen.width - 200) / 2 , (Screen.height + 3000) / 10 + 300, 150, 40), "???")) 
			{
				dialogue3 += 100;
				dialogue2 -= 100;				
    		}	
			if (GUI.Button(new Rect((Screen.width + 100) / 2 , (Screen.height + 3000) / 10 + 300, 150, 40), "Shut up bitch")) 
			{
				dialogue3 += 100;
				dialogue2 -= 100;				
    		}	
			if (GUI.Button(new Rect((Screen.width + 400) / 2 , (Screen.height + 3000) / 10 + 300, 150, 40), "...")) 
			{
				dialogue3 += 100;
				dialogue2 -= 100;				
    		}	
		}
		
		
		if(dialogue3 >= 100)
		{
      		// This stage's label is only "...", and from here on no Bandit box is drawn.
      		GUI.Label(new Rect(900, 650, 2500, 1000), "...");
			
			if (GUI.Button(new Rect((Screen.width - 500) / 2 , (Screen.height + 3000) / 10 + 300, 150, 40), "???")) 
			{
				dialogue4  += 100;
				dialogue3 -= 100;
       			
    		}	
			if (GUI.Button(new Rect((Screen.width - 200) / 2 , (Screen.height + 3000) / 10 + 300, 150, 40), "Coke ?")) 
			{
				dialogue4 += 100;
				dialogue3 -= 100;				
    		}	
			if (GUI.Button(new Rect((Screen.width + 100) / 2 , (Screen.height + 3000) / 10 + 300, 150, 40), "A smell of coke")) 
			{
				dialogue4 += 100;
				dialogue3 -= 100;				
    		}	
			if (GUI.Button(new Rect((Screen.width + 400) / 2 , (Screen.height + 3000) / 10 + 300, 150, 40), "...")) 
			{
				dialogue4 += 100;
				dialogue3 -= 100;				
    		}	
		}
		if(dialogue4 >= 100)
		{
      		GUI.Label(new Rect(900, 650, 2500, 1000), "Arghhh.... Ok, I'll go with you. ");
			GUI.Label(new Rect(900, 670, 2500, 1000), "Fuck ! Fuck !");
			
			if (GUI.Button(new Rect((Screen.width - 500) / 2 , (Screen.height + 3000) / 10 + 300, 150, 40), "Stand up")) 
			{
				dialogue5  += 100;	
				dialogue4 -= 100;   			
    		}	
			if (GUI.Button(new Rect((Screen.width - 200) / 2 , (Screen.height + 3000) / 10 + 300, 150, 40), "Fastly !")) 
			{
				dialogue5 += 100;				
				dialogue4 -= 100;				
    		}	
			if (GUI.Button(new Rect((Screen.width + 100) / 2 , (Screen.height + 3000) / 10 + 300, 150, 40), "Shit")) 
			{
				dialogue5 += 100;				
				dialogue4 -= 100;				
    		}	
			if (GUI.Button(new Rect((Screen.width + 400) / 2 , (Screen.height + 3000) / 10 + 300, 150, 40), "...")) 
			{
				dialogue5 += 100;				
				dialogue4 -= 100;				
    		}	
		}
		// The last stage has a single button, which ends the conversation.
		if(dialogue5 >= 100)
		{
      		GUI.Label(new Rect(900, 650, 2500, 1000), "Now go to the pilot");
			
			if (GUI.Button(new Rect((Screen.width - 500) / 2 , (Screen.height + 3000) / 10 + 300, 150, 40), "Ok")) 
			{
				// This drops dialogue5 to 0, entered to -100 and raises unentered to 100, so no
				// stage block draws again. The pilot's finished value and quest2's complete1 each
				// gain 100, while this class's own complete1 is left unchanged.
				dialogue5  -= 100;
                entered -= 100;
				unentered += 100;
			    Destroy(zombie);
				fn.finished += 100;
				st.able += 100;
				st2.complete1 += 100;
     		}	
		}
   }
}             
