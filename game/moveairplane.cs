/*
 * Flies a plane by rotating and translating its transform directly each frame, with a game-over
 * state held in the static gameover field: 0 while flying, 1 once OnCollisionEnter has recorded a
 * crash, and 2 while crashed and waiting for Enter. The flags of the trigger classes
 * (groundtrigger.triggered, sensorfront.contact, sensorrear.test, sensorfrontup.test) switch
 * between ground and air handling. The public static angle, height and speed fields can be read by
 * other scripts.
 */
using System;
using UnityEngine;

[Serializable]
public class moveairplane : MonoBehaviour{

	public int level;
	
	
	public AnimationClip wheelson;
	public AnimationClip wheelsoff;
	public AnimationClip wingsoff;
	public AnimationClip wingson;
	
	[NonSerialized]
	static public float airplaneangley;
	[NonSerialized]
	static public int gameover;
	public int crashforce;
	
	[NonSerialized]
	static public int rotationx;
	[NonSerialized]
	static public float rotationy;
	[NonSerialized]
	static public float rotationz;
	public float positionx;
	[NonSerialized]
	static public float  positiony;
	public float positionz;
	
	[NonSerialized]
	static public float speed;
	
	public float uplift;
	
	
	public float pseudogravitation = -0.3f;
	public float rightleftsoft;
	public float rightleftsoftabs;
	public float divesalto;
	public float diveblocker;
	
	
	
	public virtual void  Update (){
		
		airplaneangley = transform.eulerAngles.y; 
		
		// The && operators bind tighter than ||, so both keys need gameover to be 2; the reset
		// turns gravity off and puts the plane level at (0, 1.67, 0).
		if (gameover == 2 && Input.GetKey ("enter") || gameover == 2 && Input.GetKey ("return"))
		{
			gameover = 0;
			rigidbody.useGravity = false;
			
			transform.position = new Vector3 (0, 1.67f ,0);
			transform.eulerAngles = Vector3.zero;
		}
		
		// State 1 lasts a single frame: it applies the force stored by OnCollisionEnter once, then
		// moves to 2.
		if (gameover == 1) {
			rigidbody.AddRelativeForce (0, 0, crashforce);
			gameover = 2;
		}
		
		// Static fields survive Application.LoadLevel, so speed and gameover are cleared by hand
		// before the reload.
		if (Input.GetKey ("f2")) {
			speed = 0;
			gameover = 0;
			rigidbody.useGravity = false;
			Application.LoadLevel (0);
			
		}
		
		
		
		if (gameover == 0) {
		// Euler angles come back in the range 0..360, so a small tilt one way reads near 0 and the
		// other way near 360; the checks below rely on that split.
		rotationx = (int) transform.eulerAngles.x;
		rotationy = transform.eulerAngles.y; 
		rotationz = transform.eulerAngles.z; 
	
		positionx = transform.position.x;
		positiony = transform.position.y; 
		positionz = transform.position.z;
		

		// Rotation around x with up and down
		if (Input.GetAxis ("Vertical") <= 0 && speed > 595)   {
			transform.Rotate (Input.GetAxis ("Vertical") * Time.deltaTime * 80, 0, 0);
		}
		if (Input.GetAxis ("Vertical") > 0 && speed > 595)   {
			// Pushing forward is scaled by 0.8 - divesalto: a pitch of 45 gives a divesalto of
			// 0.45, so the factor is 0.35.
			transform.Rotate ((0.8f - divesalto)* (Input.GetAxis ("Vertical") * Time.deltaTime * 80), 0, 0);
		}
		
		
		// Rotation with left and right
		if (groundtrigger.triggered == 1){		
			transform.Rotate (0, Input.GetAxis ("Horizontal") * Time.deltaTime * 30, 0, Space.World);
		}
		if (groundtrigger.triggered == 0){		
			// In the air, the yaw rate follows the bank through rightleftsoft, up to 100 degrees
			// per second.
			transform.Rotate (0, Time.deltaTime *  100 * rightleftsoft, 0, Space.World); // to rotate around y axis/vertical axis
		}
		if (groundtrigger.triggered == 0) {
			// Roll authority shrinks as rightleftsoftabs and diveblocker grow.
			transform.Rotate (0, 0, Time.deltaTime * 100 * (1-rightleftsoftabs-diveblocker) * Input.GetAxis ("Horizontal") * -1);
		}
			
		
		
		//rightleftsoft calc so it doesn't overrotate, starts relative slow
		if (Input.GetAxis ("Horizontal") <= 0 && rotationz > 0 && rotationz < 90) {
			rightleftsoft = rotationz*2.2f / 100 * -1;
		}
		if (Input.GetAxis ("Horizontal") >= 0 && rotationz > 270) { 
			rightleftsoft = 7.92f - (rotationz*2.2f) / 100; 
		} 
		if (rightleftsoft > 1) 		rightleftsoft = 1;
		if (rightleftsoft < -1) 	rightleftsoft = -1;
		if (rightleftsoft > -0.01f && rightleftsoft < 0.01f)	rightleftsoft =  0;
		rightleftsoftabs = Mathf.Abs (rightleftsoft);
		
			
		
		//dive rolling is possible
		if (rotationx < 90)		divesalto = rotationx / 100f;
		// A rotationx of exactly 90 matches neither check, so divesalto keeps its old value.
		if (rotationx > 90)		divesalto = -0.2f;
		
		
		//slow down diving when about to pull up again	
		if (rotationx < 90)		diveblocker = rotationx / 200f;
		else diveblocker = 0;
		
		if (rotationz < 180 && Input.GetAxis ("Horizontal") > 0){
			transform.Rotate (0, 0, rightleftsoft * Time.deltaTime * 80);
		}
		
		if (rotationz > 180 && Input.GetAxis ("Horizontal") < 0){
			transform.Rotate (0, 0, rightleftsoft * Time.deltaTime * 80);
		}
		
		
		//static tilt if no horizontal movement	
		if (!Input.GetButton("Horizontal")) {
			if (rotationz < 135 ) {
					transform.Rotate (0, 0, rightleftsoftabs * Time.deltaTime * -100);
			}
			if (rotationz > 225 ) {
					transform.Rotate (0, 0, rightleftsoftabs * Time.deltaTime * 100);
			}
		}
		
		
		// automatic vertical control when not pulling the stick for more stability
		if (!Input.GetButton("Vertical") && groundtrigger.triggered == 0) {
			if (rotationx > 0 && rotationx < 180) {
				transform.Rotate (Time.deltaTime * -50, 0, 0);
			}
			if (rotationx > 0 && rotationx > 180) {
				transform.Rotate (Time.deltaTime * 50, 0, 0);
			}
			
		}
		
		
		// Forward motion is speed/20 units per second, so 700 gives 35.
		transform.Translate (0, 0, speed / 20  * Time.deltaTime);
		
		
		if (groundtrigger.triggered == 1 && Input.GetButton ("Fire1") && speed <800) {		//acceleration when on ground
			speed += Time.deltaTime * 240;
		}	
		if (groundtrigger.triggered == 1 && Input.GetButton ("Fire2") && speed > 0) {		//deccel when on ground 
			speed -= Time.deltaTime * 240;
		}
		if (groundtrigger.triggered == 0 && Input.GetButton ("Fire1") && speed <800) {		
			speed += Time.deltaTime * 240;
		}		
		
		// In the air, braking works only above 600, so this brake cannot take the speed far below
		// 600.
		if (groundtrigger.triggered == 0 && Input.GetButton ("Fire2") && speed > 600) {
			speed -= Time.deltaTime * 240;
		}
		if (speed < 0) {
			speed = 0; 
		}
		// With no throttle input, speeds from 595 up are pushed toward 700 at 240 per second and
		// snapped to 700 inside 695..705, so cruise settles at 700.
		if (groundtrigger.triggered == 0 && !Input.GetButton ("Fire1") && !Input.GetButton ("Fire2") && speed > 695 && speed < 705 ) 
		{
			speed = 700f;
		}
		
		if (!Input.GetButton ("Fire1") && ! Input.GetButton ("Fire2") && 	  speed > 595 && speed < 700) 
		{
			speed += Time.deltaTime * 240f;
		}
		if (!Input.GetButton ("Fire1") && ! Input.GetButton ("Fire2") && speed > 595 && speed > 700) {
			speed -= Time.deltaTime *240f;
		}
		//lift calculation from speed to simulate gravity, ofcoz more lift the higher you go. 
		transform.Translate (0, uplift * Time.deltaTime /10 , 0);
		// Lift is speed - 700 and is applied on the next frame: 800 climbs 10 units per second and
		// 600 sinks 10. On the ground, negative lift is set to 0.
		uplift = -700 + speed;
			
		if (groundtrigger.triggered == 1 && uplift < 0) 
		{
			uplift = 0;
			
		}
			
		
		//objects front and rear to hold airplane horizontal
		if (speed < 595) {	
		if (sensorfront.contact == 0 && sensorrear.test == 1){
			transform.Rotate (Time.deltaTime * 20, 0, 0);
		}
		if (sensorfront.contact == 1 && sensorrear.test == 0){
			transform.Rotate (Time.deltaTime * -20, 0, 0);
		}
		if (sensorfrontup.test == 1){
			transform.Rotate (Time.deltaTime * -20, 0, 0);
		}
		if (groundtrigger.triggered == 0){
			// This is the fake gravitation;
			transform.Translate (0, pseudogravitation  * Time.deltaTime /10, 0);								
			}
		}
		
		
		if ( Input.GetKey( "1" ))									//teleport to 200 meter "debug" mode
		{
			int downposition = 200;
			transform.position = new Vector3(transform.position.x ,downposition , transform.position.z);
			speed = 700;
		}
		}
		
		if (transform.position.y <= -10) {			//so the plane doesn't disappear when dropping down
			int downposition = 0;
			
			transform.position = new Vector3(transform.position.x ,downposition , transform.position.z);
		}
		
		
		
		
		
		
		// The checks run in order, and the first one that matches decides which clip plays.
		if (transform.position.y >= 100) {
			// The height bands are: 100 and up, at most 10, 10 to 50, and 50 to 100. Play is
			// called every frame the band holds.
			animation.clip = wheelson;
			animation.Play ();
		}
		else if (transform.position.y <= 10) {
			animation.clip = wheelsoff;
			animation.Play ();			
		}
		
		else if (transform.position.y <= 50) {
			animation.clip = wingson;
			animation.Play ();
		}
		else if (transform.position.y <= 100) {
			animation.clip = wingsoff;
			animation.Play ();			
		}	
		
		
		
		
		// positiony holds the height stored before this frame's moves, and only in frames where
		// gameover was 0.
		if (positiony > 1000) {		// max height
			int downposition = 1000;
			transform.position = new Vector3(transform.position.x ,downposition , transform.position.z);
		}
			
			
			//gameover & enviroment collision
			
	} 
		
		
		
	 virtual public void  OnCollisionEnter ( Collision collision  ){
		// Only the first collision counts, because the ground flag is set at once. The crash force
		// is speed times 10000, so 700 gives 7,000,000, and the plane enters state 1 with gravity
		// on.
		if (groundtrigger.triggered == 0 ){
			groundtrigger.triggered = 1;
			crashforce = (int)(speed * 10000);
			speed = 0;
			gameover = 1;
			rigidbody.useGravity = true;
		
		}
		
	}
	
	 virtual public void  OnGUI (){
		// The Land button appears at height 15 or below and loads the scene numbered by level.
		if (!(transform.position.y > 15)) {
			if(GUI.Button(new Rect(10,70,50,30), "Land"))
			{
				Application.LoadLevel(level);
				
			}
		}
		
	}

}
