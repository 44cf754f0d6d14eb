/*
 * Runs a one-time classroom conversation that ends by loading another scene. OnTriggerEnter hands
 * the view to the dialogue camera and opens the greeting page. OnGUI draws each page whose counter
 * holds 100, and any of its four buttons passes that 100 to the next page's counter. So every path
 * runs greeting, welcome, test notice, question, result. The final Ok calls
 * Application.LoadLevel(level), restores the cameras, raises unentered, and adds 100 to the
 * pilot's and player's shared counters.
 */
using UnityEngine;

[System.Serializable]
public class dialogue4 : MonoBehaviour{

public GameObject pilot;
public pilotcount fn;

public GameObject zombie;

public int entered;
/// <summary>
/// The final Ok passes this to Application.LoadLevel, whose int overload loads a scene by its build
/// index.
/// </summary>
public int level;
public int unentered;
public int complete1;

public int dialogue2;

public int dialogue3;
public int al;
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

/// <summary>
/// Replaces fn, st and st2 with components fetched from pilot and player. A missing component
/// leaves a null field, and using it on entry or on the final Ok throws.
/// </summary>
void Awake(){

	fn = pilot.GetComponent(typeof(pilotcount)) as pilotcount;
st = player.GetComponent(typeof(lockcursor)) as lockcursor;
st2 = player.GetComponent(typeof(quest2)) as quest2;
}

public void OnTriggerEnter (){
     // Nothing while a page is up, or once unentered is above zero, so a finished conversation
     // cannot restart.
     if (unentered > 0 || entered + dialogue2 + dialogue3 + al + dialogue5 > 0) return;
     entered += 100;
     st.able-=100;
    


  gamecam.enabled=false;
  dial.enabled=true;
  
 	}
 	
public void OnGUI (){
    // Example at 1280x720: the buttons sit at x 390, 540, 690 and 840 and y (720+3000)/10+300 =
    // 672, while the box sits at y (720-700)/0.8 = 25.
    if(entered >= 100 && unentered <=0){
          GUI.Label (new Rect (900,600,2500,1000), "Hello my dear students !");
  
     GUI.Box (new Rect ( (Screen.width - 800) / 2, (Screen.height - 700) / 0.8f, 800,500), "Dialogue");
     
    
     if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10+300, 150, 40), "Hello !")){
              entered -= 100;
             dialogue2 += 100;
        
     }
     if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height + 3000) / 10+300, 150, 40), "Hello !")){
             dialogue2 += 100;
         entered -= 100;
     }
          if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10+300, 150, 40), "Hello !")){
              dialogue2 += 100;
              entered -= 100;
      }
                if (GUI.Button(new Rect((Screen.width + 400) / 2, (Screen.height + 3000) / 10+300, 150, 40), "...")){
              dialogue2 += 100;
              entered -= 100;
      }
      
      
      
      }
if(dialogue2 >= 100){
          GUI.Label (new Rect (900,600,2500,1000), "I welcome you on test on abilities.  ");
     
     GUI.Box (new Rect ( (Screen.width - 800) / 2, (Screen.height - 700) / 0.8f, 800,500), "Dialogue");
     
     
     
     if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 50) / 10+300, 150, 40), "Hooray !")){
              dialogue3 += 100;
             dialogue2 -= 100;
            
     }
     if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height + 3000) / 10+300, 150, 40), "ok")){
            dialogue3 += 100;
         dialogue2 -= 100;
     }
     
     
            if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10+300, 150, 40), "yes")){
            dialogue3 += 100;
         dialogue2 -= 100;
            }
            
             if (GUI.Button(new Rect((Screen.width + 400) / 2, (Screen.height + 3000) / 10+300, 150, 40), "...")){
            dialogue3 += 100;
         dialogue2 -= 100;
            }
      
      
      
      
      }
      
      if(dialogue3 >= 100){
          GUI.Label (new Rect (900,600,2500,1000), "This test will show what will you do in our vault in the future.");
              if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10+300, 150, 40), "Hooray !")){
              al += 100;
             dialogue3 -= 100;
            
     }
     if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height + 3000) / 10+300, 150, 40), "Noooooo !")){
            al += 100;
         dialogue3 -= 100;
     }
     
     
            if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10+300, 150, 40), "...")){
            al += 100;
         dialogue3 -= 100;
            }
            
             if (GUI.Button(new Rect((Screen.width + 400) / 2, (Screen.height + 3000) / 10+300, 150, 40), "...")){
            al += 100;
         dialogue3 -= 100;
            }
      }
      
      
      // All four answers lead to the same result page, and no answer is stored anywhere.
      if(al >= 100){
          GUI.Label (new Rect (900,600,2500,1000), "Let us start. Question 1... ");
          GUI.Label (new Rect (900,620,2500,1000), "=D");
          
          if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10+300, 150, 40), "a")){
             dialogue5 += 100;
              al -= 100;
              
      }
      
                  if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height + 3000) / 10+300, 150, 40), "b")){
             dialogue5 += 100;
              al -= 100;
      }
      
      if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10+300, 150, 40), "c")){
             dialogue5 += 100;
              al -= 100;
              
      }
      
      if (GUI.Button(new Rect((Screen.width + 400) / 2, (Screen.height + 3000) / 10+300, 150, 40), "d")){
             dialogue5 += 100;
              al -= 100;
      }
      }
      
      // The result page: its Ok closes the conversation for good and hands control back to the
      // game camera.
      if(dialogue5 >= 100){
          GUI.Label (new Rect (900,600,2500,1000), "Your job... will be...");
                if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10+300, 150, 40), "Ok")){
              dialogue5 -= 100;
              entered -= 100;
              // The method keeps running after this call, so every line below still executes in
              // this same click.
              Application.LoadLevel(level);
              Destroy(zombie);
              dialogue6 += 100;
              
              gamecam.enabled=true;
  		dial.enabled=false;
  		// Once unentered is above zero, the greeting page stays hidden and OnTriggerEnter returns
  		// early.
  		unentered+=100;
  		Destroy(zombie);
  		
  		     
// These three additions mirror the other conversations: 100 to pilotcount.finished, 100 back to
// lockcursor.able, and 100 to quest2.complete1.
fn.finished=fn.finished+100;
st.able+=100;
st2.complete1+=100;
      }
            
      
      }
      
  }
  
    
  public void Main () {
  
  	gamecam.enabled=true;
  dial.enabled=false;

  }
  
  
  }
