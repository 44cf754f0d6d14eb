/*
 * Runs a short staged bandit conversation on screen. OnTriggerEnter opens its first stage. OnGUI
 * then draws whichever stage counter holds 100, and any button in that stage moves the 100 on to
 * the next counter. All four buttons in a stage do the same thing, so the choice never changes the
 * path. The last stage's single button ends the talk, destroys zombie and credits quest2. Start
 * must run first, because both handlers read st and st2 from player.
 */
using UnityEngine;

public class banditchat : MonoBehaviour 
{
	public float native_width = 1920;
	public float native_height = 1080;
	
	public GameObject zombie;
	/// <summary>
	/// entered is 100 while the first stage shows. unentered becomes 100 when the talk ends. After
	/// the end, entered is left at -100, so unentered is what stops OnTriggerEnter from starting it
	/// again.
	/// </summary>
	public int entered = 0;	
	public int unentered = 0;
	public int complete1 = 0;
	
	/// <summary>
	/// dialogue2 to dialogue5 are the later stages. Each is 100 only while its stage is shown, and
	/// only one of them is 100 at a time, because every button moves the 100 rather than adding a
	/// new one.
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
	
	/// <summary>
	/// If player lacks either component, the as cast gives null, and the first handler that uses it
	/// throws NullReferenceException.
	/// </summary>
	void Start()
	{
		st = player.GetComponent(typeof(lockcursor)) as lockcursor;
		st2 = player.GetComponent(typeof(quest2)) as quest2;
	}
	
	void OnTriggerEnter() 
	{
	    // The dialogue starts only once quest2 progress reaches 100, and only while no stage is
	    // open and it has not ended. Other entries change nothing.
	    if(st2.inprogress >= 100 && unentered <= 0 && entered + dialogue2 + dialogue3 + dialogue4 + dialogue5 <= 0)
		{
	    	entered     += 100;
			// This lowers st.able by 100, and the final reply raises it by 100, so the two
			// balance.
			st.able -= 100;	
		}
  	}
	
	
	void OnGUI() 
	{   
		// Screen.width is an int divided by a float, so the ratio keeps its fraction. At 3840x2160
		// both ratios are 2, so every rect below is laid out as if on a 1920x1080 screen and drawn
		// twice as large.
		float ratioX = Screen.width / native_width;
		float ratioY = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(ratioX, ratioY, 1));
				
		// The stages are checked top to bottom within one OnGUI call. A click that moves the 100
		// forward therefore lets the next stage's block draw in the same pass.
		if(entered >= 100 && unentered <= 0 )
		{
      		GUI.Label(new Rect(900, 650, 2500, 1000), "Hey... Friend... Please, do not arrest me");
			// At 1920x1080 the box starts at x = (1920-2000)/2 = -40 and y = 380/0.8 = 475, and
			// its 8000x5000 size extends far past the screen.
			GUI.Box(new Rect((Screen.width - 2000) / 2 , (Screen.height - 700) / 0.8f, 8000, 5000), "Bandit");
			
			// The four buttons sit in one row. At 1920 wide their x values are 710, 860, 1010 and
			// 1160, each 150 apart and 150 wide. y is (1080+3000)/10+300 = 708, using integer
			// division.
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
      		// From this stage on, no Bandit box is drawn, only labels and buttons.
      		GUI.Label(new Rect(900, 650, 2500, 1000), "I am a pink horse.");
			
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
		// The final stage offers a single button instead of four.
		if(dialogue5 >= 100)
		{
      		GUI.Label(new Rect(900, 650, 2500, 1000), "Coke");
			
			if (GUI.Button(new Rect((Screen.width - 500) / 2 , (Screen.height + 3000) / 10 + 300, 150, 40), "Ok")) 
			{
				// dialogue5 returns to 0, entered drops from 0 to -100 and unentered rises to 100,
				// so no stage condition holds after this click. The 100 goes to complete1 on
				// quest2, not to this class's own complete1 field.
				dialogue5  -= 100;
                entered -= 100;
				unentered += 100;
				st.able += 100;
			    Destroy(zombie);	
				st2.complete1 += 100;
     		}	
		}
   }
}             
