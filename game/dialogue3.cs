/*
 * Runs a one-time branching conversation that starts when something enters this object's trigger.
 * OnTriggerEnter swaps the game camera for the dialogue camera and opens the first page. OnGUI
 * then draws every page whose counter is 100 or more. On each page, all four buttons do the same
 * thing: they move 100 from that page's counter to the next page's counter, so the choice of
 * button never changes the path. The last reply destroys the zombie, restores the cameras, and
 * raises unentered so the conversation cannot reopen. It also adds 100 to counters on the pilot's
 * pilotcount and on the player's lockcursor and quest2.
 */
using UnityEngine;

[System.Serializable]
public class dialogue3 : MonoBehaviour{

public GameObject pilot;
public pilotcount fn;

public GameObject zombie;

/// <summary>
/// These are page counters, where 100 shows a page and 0 hides it. Each button passes the single
/// 100 onward, so after a start only one of entered, dialogue2, ak, dialogue4 and dialogue5 holds
/// it at a time.
/// </summary>
public int entered;
/// <summary>
/// The final Ok raises this to 100, and nothing here lowers it again. From then on it blocks both
/// OnTriggerEnter and the opening page.
/// </summary>
public int unentered;
public int complete1;

public int dialogue2;
public int ak;
public int dialogue4;
public int dialogue5;
/// <summary>
/// Holds the closing hint page, which stays up after the cameras have already been switched back.
/// </summary>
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

/// <summary>
/// Overwrites any Inspector values in fn, st and st2 with the components found on pilot and player.
/// If a component is missing, the as cast leaves the field null, and the first use in
/// OnTriggerEnter or the final Ok throws.
/// </summary>
void Awake(){

	fn = pilot.GetComponent(typeof(pilotcount)) as pilotcount;
st = player.GetComponent(typeof(lockcursor)) as lockcursor;
st2 = player.GetComponent(typeof(quest2)) as quest2;
}

public void OnTriggerEnter (){
     // Counters change by steps of 100; entering again while a page is up, or once the
     // conversation has ended, changes nothing.
     if (unentered > 0 || entered + dialogue2 + ak + dialogue4 + dialogue5 > 0) return;
     entered += 100;
     // Lowered here and raised by the same 100 on the final "Ok".
     st.able-=100;
    


  gamecam.enabled=false;
  dial.enabled=true;
  
 	}
 	
public void OnGUI (){


       

// Example at 1920x1080: the box sits at x (1920-800)/2 = 560 and y 380/0.8 = 475. The buttons sit
// at x 710, 860, 1010 and 1160, each 150 wide so they touch, at y 4080/10+300 = 708, with integer
// division on the int parts.
if(entered >= 100 && unentered <=0){
          GUI.Label (new Rect (900,600,2500,1000), "...");     
  
     GUI.Box (new Rect ( (Screen.width - 800) / 2, (Screen.height - 700) / 0.8f, 800,500), "Dialogue");
     
     
     
     // This check runs in the same OnGUI call as the dialogue2 block below, so the next page is
     // drawn straight away.
     if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10+300, 150, 40), "Do not touch her")){
              entered -= 100;
             dialogue2 += 100;    
     }
     if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height + 3000) / 10+300, 150, 40), "Hey !")){
             dialogue2 += 100; 
         	entered -= 100;
     }
     
     
          if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10+300, 150, 40), "Fuck !")){
              dialogue2 += 100;
              entered -= 100;
      }
      
                if (GUI.Button(new Rect((Screen.width + 400) / 2, (Screen.height + 3000) / 10+300, 150, 40), "She is my girlfriend")){
              dialogue2 += 100;
              entered -= 100;
      }
      
      
      
      }
if(dialogue2 >= 100){
         GUI.Label (new Rect (900,600,2500,1000), "Hey ! Go away from her ! ");
     
     GUI.Box (new Rect ( (Screen.width - 800) / 2, (Screen.height - 700) / 0.8f, 800,500), "Dialogue");
     
     
     
     if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10+300, 150, 40), "Fuck you")){
              ak += 100;  
             dialogue2 -= 100;    
     }
     if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height + 3000) / 10+300, 150, 40), "ok")){
             ak += 100;   
             dialogue2 -= 100;  
     }
     
     
            if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10+300, 150, 40), "No")){
            ak += 100;      
            dialogue2 -= 100;  
            }
            
             if (GUI.Button(new Rect((Screen.width + 400) / 2, (Screen.height + 3000) / 10+300, 150, 40), "...")){
            ak += 100;      
            dialogue2 -= 100;  
      }
      }
      
      // This page and the ones after it draw only a label and buttons, with no Box behind them.
      if(ak >= 100){
          GUI.Label (new Rect (900,600,2500,1000), "I'll kill you");
         if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10+300, 150, 40), "fuck")){
             dialogue4 += 100;
              ak -= 100;
              
      }
                  if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height + 3000) / 10+300, 150, 40), "No")){
             dialogue4 += 100;
              ak -= 100;
              
      }
      
      
      if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10+300, 150, 40), "...")){
             dialogue4 += 100;
              ak -= 100;
              
      }
      if (GUI.Button(new Rect((Screen.width + 400) / 2, (Screen.height + 3000) / 10+300, 150, 40), "...")){
             dialogue4 += 100;
              ak -= 100;
              
      }
      }
      
      
      if(dialogue4 >= 100){
          GUI.Label (new Rect (900,600,2500,1000), "Offf... He harmed my finger ! ");
          GUI.Label (new Rect (900,620,2500,1000), "=D");
          
          if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10+300, 150, 40), "GO away")){
             dialogue5 += 100;
              dialogue4 -= 100;
              
      }
      
                  if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height + 3000) / 10+300, 150, 40), "=)")){
             dialogue5 += 100;
              dialogue4 -= 100;
      }
      
      if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10+300, 150, 40), ":(")){
             dialogue5 += 100;
              dialogue4 -= 100;
              
      }
      
      if (GUI.Button(new Rect((Screen.width + 400) / 2, (Screen.height + 3000) / 10+300, 150, 40), "...")){
             dialogue5 += 100;
              dialogue4 -= 100;
      }
      }
      
      
      
      // Ends the conversation. entered drops to -100 here, because it was already lowered when the
      // opening page was left.
      if(dialogue5 >= 100){
          GUI.Label (new Rect (900,600,2500,1000), "[he is gone]");
      if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10+300, 150, 40), "Ok")){
             dialogue5 -= 100;
              entered -= 100;
              Destroy(zombie);
              dialogue6 += 100;
              gamecam.enabled=true;
              dial.enabled=false;
              unentered+=100;
              Destroy(zombie);
// Each finished conversation adds 100 to pilotcount.finished and quest2.complete1, and gives back
// the 100 taken from lockcursor.able on entry.
fn.finished=fn.finished+100;    
st.able+=100;
st2.complete1+=100;

      }
      
      }
      
      
      if(dialogue6 >= 100){
          GUI.Label (new Rect (900,600,2500,1000), "Go to the classroom");
          
                if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10+300, 150, 40), "Ok")){
              dialogue6 -= 100;
              // entered was already reduced when leaving the previous page, so after this it goes
              // below zero; the opening page stays closed, since unentered is raised.
              entered -= 100;
             
      }
            
      
      }
  
  }
  /// <summary>
  /// Makes the same two camera assignments that the final Ok makes, returning to the game view.
  /// </summary>
  public void Main () {
  
  	gamecam.enabled=true;
  dial.enabled=false;

  }
}
