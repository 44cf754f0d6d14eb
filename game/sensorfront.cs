/*
 * Sets a shared static contact flag and this object's test flag to 1 when a collider enters this
 * trigger, and back to 0 on any exit.
 */
using System;
using UnityEngine;

[Serializable]
public class sensorfront : MonoBehaviour{
	
	[NonSerialized]
	static public int contact;
	public int test;
	
	
	
     virtual public void  OnTriggerEnter ( Collider other  ){
   		contact = 1;
		test = 1;
   }
  
   virtual public void  OnTriggerExit ( Collider other  ){
   		contact = 0;
		test = 0;
   }
	
		
}
