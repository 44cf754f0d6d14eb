using System;
using UnityEngine;

[Serializable]
public class groundtrigger : MonoBehaviour{

	/// <summary>
	/// 1 while the plane is on the ground, 0 while it flies; moveairplane reads and sets it.
	/// </summary>
	[NonSerialized]
	static public int triggered;
	
	
	
     virtual public void  OnTriggerEnter ( Collider other  ){
   		triggered = 1;
   }
  
   virtual public void  OnTriggerExit ( Collider other  ){
   		triggered = 0;
   }
	
		
}
