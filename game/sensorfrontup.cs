/*
 * Sets the static test flag to 1 when a collider enters this trigger, and back to 0 on any exit.
 */
using System;
using UnityEngine;

[Serializable]
public class sensorfrontup : MonoBehaviour{
	
	[NonSerialized]
	static public int test;
	
	
	
     virtual public void  OnTriggerEnter ( Collider other  ){
   		test = 1;
   }
  
   virtual public void  OnTriggerExit ( Collider other  ){
   		test = 0;
   }
	
		
}
