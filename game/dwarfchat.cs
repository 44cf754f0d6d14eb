 /*
  * Runs a one-time five-page conversation drawn through a GUI matrix that scales a 1920x1080
  * layout to the current screen. OnTriggerEnter opens the first page and lowers the able counter
  * on quadra's lockcursor. Each page is drawn while its counter holds 100, and every one of its
  * four buttons passes that 100 to the next counter. Unlike the other conversations, it switches
  * no cameras and destroys nothing. The final Ok only raises unentered, which locks the
  * conversation out, and gives back the 100 taken from able.
  */
 using UnityEngine;
 
 [System.Serializable]
 public class dwarfchat : MonoBehaviour{
 
 	/// <summary>
 	/// This is the reference resolution. OnGUI divides the screen size by these values to get its
 	/// scale, so at 1280x720 both factors are about 0.667.
 	/// </summary>
 	public float native_width = 1920;
    public float native_height = 1080;
    
    public int level;
    
    public GameObject quadra;
    
    public lockcursor st;
    
      /// <summary>
      /// Used as the title of the dialogue box on the first two pages.
      /// </summary>
      public string text = "King Zombos";
     public int entered;
     public int unentered;
     public int dialogue2;
     public int dialogue3;
     public int dialogue4;
     public int dialogue5;
     public int dialogue6;
     public int dialogue7;
     public int dialogue8;
     public int dialogue9;
     public int dialogue10;
     
     void Awake(){
     
     	// Only st is looked up here, and from quadra rather than from a player object. If quadra
     	// lacks a lockcursor, st is null and the first entry throws.
     	st = quadra.GetComponent(typeof(lockcursor)) as lockcursor;
     }

 public void OnTriggerEnter (){
     // No collider filter: any collider entering the trigger starts the conversation and lowers
     // st.able, unless a page is up or the conversation has ended.
     if (unentered > 0 || entered + dialogue2 + dialogue3 + dialogue4 + dialogue5 > 0) return;
     entered += 100;
     st.able-=100;

 	}
 	
 
    public void OnGUI () {
    
    
    
    // Screen.width is an int, but dividing by a float field gives float division, so at 1920x1080
    // both rx and ry come out as exactly 1.
    float rx = Screen.width / native_width;
    float ry = Screen.height / native_height;

    // From here on, every Rect below is multiplied by rx and ry, including the ones already
    // computed from Screen.width and Screen.height.
    GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1)); 
       
       if(entered >= 100 && unentered <=0){
       
       
          GUI.Label (new Rect (900,650,2500,1000), "Hi ! Didn't see you !");
     
     // At 1920x1080 the box's x is (1920-2000)/2 = -40 in integer arithmetic, and it is 8000 by
     // 5000 before scaling.
     GUI.Box (new Rect ( (Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000,5000), text);
     
     
     
     if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10+300, 150, 40), "Ok.")){
              entered -= 100;
             dialogue2 += 100;
            
     }
     if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height + 3000) / 10+300, 150, 40), "Really ?")){
             dialogue2 += 100;
         entered -= 100;
     }
     
     
            if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10+300, 150, 40), "Who are you ?")){
            dialogue2 += 100;
         entered -= 100;
            }
            
             if (GUI.Button(new Rect((Screen.width + 400) / 2, (Screen.height + 3000) / 10+300, 150, 40), "...")){
            dialogue2 += 100;
         entered -= 100;
            }
      
      
      
      
      }
      
      // The label y positions of 650 and 670 place the two lines one under the other. Only the
      // first two pages draw the titled Box.
      if(dialogue2 >= 100){
          GUI.Label (new Rect (900,650,2500,1000), "I am a Dwarf King, Alex the 6th. Who are you");
          GUI.Label (new Rect (900,670,2500,1000), "I hope you will come =).");
     GUI.Box (new Rect ( (Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000,5000), text);
     
     
     
     if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10+300, 150, 40), "I am a blue.")){
              dialogue3 += 100;
             dialogue2 -= 100;
            
     }
     if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height + 3000) / 10+300, 150, 40), "I am a girl")){
            dialogue3 += 100;
         dialogue2 -= 100;
     }
     
     
            if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10+300, 150, 40), "I am a stewardess")){
            dialogue3 += 100;
         dialogue2 -= 100;
            }
            
             if (GUI.Button(new Rect((Screen.width + 400) / 2, (Screen.height + 3000) / 10+300, 150, 40), "I am a boy")){
            dialogue3 += 100;
         dialogue2 -= 100;
            }
      
      
      
      
      }
      
      if(dialogue3 >= 100){
          GUI.Label (new Rect (900,650,2500,1000), "You are in a Dwarf Confederation plane. We hate zombies and people.  ");
          
            if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10+300, 150, 40), "why ?")){
              dialogue4 += 100;
             dialogue3 -= 100;
            
     }
     if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height + 3000) / 10+300, 150, 40), "people ?")){
            dialogue4 += 100;
         dialogue3 -= 100;
     }
     
     
            if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10+300, 150, 40), "zombies ?")){
            dialogue4 += 100;
         dialogue3 -= 100;
            }
            
             if (GUI.Button(new Rect((Screen.width + 400) / 2, (Screen.height + 3000) / 10+300, 150, 40), "...")){
            dialogue4 += 100;
         dialogue3 -= 100;
            }
      
      
      
      
      }
      // Every reply leads to the same thanks page, and none of the answers is recorded.
      if(dialogue4 >= 100){
          GUI.Label (new Rect (900,650,2500,1000), "People and zombies are Mudbloods. ");
          GUI.Label (new Rect (900,670,2500,1000), "Also, we are going to start the war soon. Are you with us ?");
      
         if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 50) / 10+300, 150, 40), "yes")){
              dialogue5 += 100;
             dialogue4 -= 100;
            
     }
     if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height + 3000) / 10+300, 150, 40), "Aff...ok.")){
            dialogue5 += 100;
         dialogue4 -= 100;
     }
     
     
            if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10+300, 150, 40), "Hey !")){
            dialogue5 += 100;
         dialogue4 -= 100;
            }
            
            if (GUI.Button(new Rect((Screen.width + 400) / 2, (Screen.height + 3000) / 10+300, 150, 40), "no.but yes")){
            dialogue5 += 100;
         dialogue4 -= 100;
            }
      }
      
      
      // After this Ok, entered ends at -100 and unentered at 100, so both the opening page and
      // OnTriggerEnter stay shut.
      if(dialogue5 >= 100){
          GUI.Label (new Rect (900,650,2500,1000), "Thank you.");
          if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10+300, 150, 40), "Ok")){
              dialogue5 -= 100;
              entered -= 100;
              unentered+=100;
              // Restores the 100 taken in OnTriggerEnter.
              st.able+=100;
      }
            
      
      }
     }
     
     public void Main (){
     }
      
      }
